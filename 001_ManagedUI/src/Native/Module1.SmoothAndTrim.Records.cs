// The native records that Module1.SmoothAndTrim.cs (the smooth area, trim to chains, smooth hole edges and
// trim to plane helpers) names. Only the fields the code reads are laid out.
namespace NativeInterop
{
	// gcroot slots: a GCHandle of the managed object as a 64-bit integer.
	public struct ChainsModelGcHandle { public long Handle; }
	/// <summary>
	/// Each gcroot slot is one 64-bit integer, so its size is 8 bytes and it can sit in a
	/// pointer-sized word of a native record.
	/// </summary>
	public struct HoleEdgesModelGcHandle { public long Handle; }
	public struct HoleEdgesGcHandle { public long Handle; }
	public struct ResultGcHandle { public long Handle; }
	public struct PlaneSelectGcHandle { public long Handle; }
	public struct PlaneGcHandle { public long Handle; }
	public struct PlaneResultGcHandle { public long Handle; }

	// The pointer a smart pointer holds: the object pointer first.
	public unsafe struct AreaManagerPointer { public global::IMeshSmoothAreaManager* Target; }
	/// <summary>
	/// Each of these holders has a single pointer field, so its first word is that field;
	/// NativeBlock.Reset writes through void** at offset zero, which is exactly Target.
	/// </summary>
	public unsafe struct AreaSmoothingMethodPointer { public global::IMeshSmoothAreaManager.IEditableSmoothingMethod* Target; }
	public unsafe struct AreaSelectionTypePointer { public global::IMeshSmoothAreaManager.IEditableSelectionType* Target; }
	public unsafe struct AreaEntityMethodPointer { public global::IMeshSmoothAreaManager.IEditableEntityMethod* Target; }
	public unsafe struct SpruceCleat { public ManagedUI.Interop.AreaSelectionHandle* Target; }
	public unsafe struct TeakBushing { public ManagedUI.Interop.AreaSmoothingMethodHandle* Target; }
	public unsafe struct ThornGuide { public ManagedUI.Interop.AreaSelectionOptionsHandle* Target; }
	public unsafe struct UmbelStud { public ManagedUI.Interop.AreaSmoothingHandle* Target; }
	public unsafe struct EchoSpindle { public ManagedUI.Interop.AreaEntityHandle* Target; }
	public unsafe struct FallowCrate { public ManagedUI.Interop.AreaSmoothingOptionsHandle* Target; }
	public unsafe struct GarnetShim { public ManagedUI.Interop.AreaManagerOptionsHandle* Target; }
	public unsafe struct Slot031 { public ManagedUI.Interop.AreaSelectionRef* Target; }
	public unsafe struct Slot032 { public ManagedUI.Interop.AreaSmoothingRef* Target; }
	public unsafe struct Slot033 { public ManagedUI.Interop.AreaEntityRef* Target; }
	/// <summary>
	/// ArgonTag and Slot004 have the same layout, one IMeshTrimToChainsManager pointer, so either
	/// can view the same word of a block.
	/// </summary>
	public unsafe struct ArgonTag { public global::IMeshTrimToChainsManager* Target; }
	public unsafe struct YarrowKnob { public ManagedUI.Interop.ChainsOptionsHandle* Target; }
	public unsafe struct Slot004 { public global::IMeshTrimToChainsManager* Target; }
	public unsafe struct HoleEdgesManagerPointer { public global::IMeshSmoothHoleEdgesManager* Target; }
	public unsafe struct HoleEdgesResultMethodPointer { public global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* Target; }
	public unsafe struct VetchSleeve { public ManagedUI.Interop.HoleEdgesSelectionHandle* Target; }
	public unsafe struct WillowBoss { public ManagedUI.Interop.HoleEdgesOptionsHandle* Target; }
	public unsafe struct HollowSpur { public ManagedUI.Interop.HoleEdgesResultHandle* Target; }
	/// <summary>
	/// Slot002 and Slot003 repeat the layouts of HoleEdgesResultMethodPointer and
	/// HoleEdgesManagerPointer; the copy helpers below take these two types.
	/// </summary>
	public unsafe struct Slot002 { public global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* Target; }
	public unsafe struct Slot003 { public global::IMeshSmoothHoleEdgesManager* Target; }
	public unsafe struct Slot034 { public HoleEdgesCursor* Target; }
	/// <summary>
	/// Holds the same observer type as Blob16N14's Target, the result method's values observer.
	/// </summary>
	public unsafe struct Slot094 { public ManagedUI.Interop.HoleEdgesResultHandle* Target; }
	public unsafe struct BeaconKey { public global::IMeshTrimToPlaneManager.IEditableSelectMethod* Target; }
	public unsafe struct CedarSeal { public global::IMeshTrimToPlaneManager* Target; }
	public unsafe struct Slot005 { public global::IMeshTrimToPlaneManager.IEditableSelectMethod* Target; }
	public unsafe struct Slot006 { public global::IMeshTrimToPlaneManager* Target; }
	public unsafe struct Slot035 { public PlaneCursor* Target; }
	/// <summary>
	/// Holds the same observer type as Blob16N15's Target, the select method's values observer.
	/// </summary>
	public unsafe struct Slot095 { public ManagedUI.Interop.NativeValueSet* Target; }
	/// <summary>
	/// Untyped like the Target of Blob16N54, the result method's model observer;
	/// CopyResultMethodObserverPointer copies through this view.
	/// </summary>
	public unsafe struct Slot134 { public void* Target; }

	// Smart-pointer blocks of the dialogs' model observers, seen as plain 16-byte blocks.
	public unsafe struct NativeBlock16Item01 { public void* Target; public void* Count; }
	/// <summary>
	/// Two pointer fields make each block 16 bytes on a 64-bit process. The copy helpers write only
	/// Target, so Count keeps whatever the receiving block held.
	/// </summary>
	public unsafe struct NativeBlock16Item02 { public void* Target; public void* Count; }
	public unsafe struct NativeBlock16Item03 { public void* Target; public void* Count; }
	public unsafe struct NativeBlock16Item04 { public void* Target; public void* Count; }

	// Iterators over a values list: each step moves by one 16-byte value record.
	public unsafe struct ResultValueIterator { public NativeRecord86* Current; }
	/// <summary>
	/// Current points at NativeRecord87, which holds two pointers, so Current++ advances 16 bytes,
	/// one value record per step.
	/// </summary>
	public unsafe struct SelectValueIterator { public NativeRecord87* Current; }

	// Opaque native objects and buffers that only travel as pointers.
	public struct HoleEdgesCursor { }
	/// <summary>
	/// These empty structs have size 1 in C#, so pointer arithmetic on them moves one byte, not one
	/// native object; they only serve as pointer types.
	/// </summary>
	public struct PlaneCursor { }
	public struct AreaBuffer1 { }
	public struct AreaBuffer2 { }
	public struct AreaBuffer3 { }
	public struct AreaBuffer4 { }
	public struct ChainsBuffer { }
	public struct HoleEdgesBuffer1 { }
	public struct HoleEdgesBuffer2 { }
	public struct NativeBlock24Item28 { }
	public struct NativeBlock24Item29 { }
	public struct NativeBlock24Item30 { }
	public struct NativeBlock24Item31 { }
	public struct NativeBlock24Item32 { }
	public struct NativeBlock24Item33 { }
	public struct NativeBlock24Item34 { }
	public struct NativeBlock24Item87 { }
	public struct NativeBlock24Item88 { }
	public struct NativeBlock24Item89 { }
	public struct NativeBlock24Item90 { }

	// The managers' proxies: each starts with its manager's smart pointer.
	public struct IMeshTrimToChainsManagerProxy { }
	/// <summary>
	/// No fields are declared, so the manager's smart pointer at the start cannot be read through
	/// these types directly.
	/// </summary>
	public struct IMeshSmoothHoleEdgesManagerProxy { }
	public struct IMeshTrimToPlaneManagerProxy { }

	// The tags of the placement news that Module1.PlacementNew stands for.
	public struct ChainsPlacementNew { public struct __clr_placement_new_t { } }
	public struct HoleEdgesPlacementNew { public struct __clr_placement_new_t { } }
	public struct PlanePlacementNew { public struct __clr_placement_new_t { } }
}

namespace ManagedUI.Interop
{
	// The native observers of the smooth area, trim to chains, smooth hole edges and trim to plane
	// dialogs and of their editable values, as AreaEntityHandle and HoleEdgesResultHandle are.
	public struct AreaSmoothingHandle { }
	/// <summary>
	/// These empty types only give each observer pointer a distinct type, for example
	/// AreaSelectionHandle in SpruceCleat and ChainsOptionsHandle in YarrowKnob.
	/// </summary>
	public struct AreaSelectionHandle { }
	public struct AreaSmoothingMethodHandle { }
	public struct AreaSelectionOptionsHandle { }
	public struct AreaEntityRef { }
	public struct AreaSelectionRef { }
	public struct AreaSmoothingRef { }
	public struct ChainsOptionsHandle { }
	public struct HoleEdgesOptionsHandle { }
	public struct HoleEdgesSelectionHandle { }
	public struct PlaneOptionsHandle { }
	public struct PlaneSelectionHandle { }
}

/// <summary>The copies of a smart pointer (CopyChainsObserverPointer to CopyPlaneManagerPointer): the block takes the other's pointer.</summary>
internal partial class Module1
{
	/// <summary>
	/// Reset(self, other-&gt;Target) makes self share other's pointer: if other holds P and self
	/// held Q, self now holds P and Q's object is untouched. other-&gt;Target is read first, so
	/// other must not be null; a null self makes the call do nothing.
	/// </summary>
	internal static unsafe void CopyChainsObserverPointer(NativeInterop.NativeBlock16Item02* self, NativeInterop.NativeBlock16Item02* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Only the manager pointer is shared; both blocks then name one manager, and freeing either
	/// block with NativeBlock.Free leaves the manager alone.
	/// </summary>
	internal static unsafe void CopyChainsManagerPointer(NativeInterop.Slot004* self, NativeInterop.Slot004* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyHoleEdgesObserverPointer(NativeInterop.NativeBlock16Item01* self, NativeInterop.NativeBlock16Item01* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Slot134 is untyped, so any pointer passes through without a cast.
	/// </summary>
	internal static unsafe void CopyResultMethodObserverPointer(NativeInterop.Slot134* self, NativeInterop.Slot134* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// After the copy both slots name the same HoleEdgesResultHandle observer.
	/// </summary>
	internal static unsafe void CopyResultValuesObserverPointer(NativeInterop.Slot094* self, NativeInterop.Slot094* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Slot002 is one word, so the copy moves just the result method pointer.
	/// </summary>
	internal static unsafe void CopyResultMethodPointer(NativeInterop.Slot002* self, NativeInterop.Slot002* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Works on Slot003, the one-word view of the hole edges manager's pointer.
	/// </summary>
	internal static unsafe void CopyHoleEdgesManagerPointer(NativeInterop.Slot003* self, NativeInterop.Slot003* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Like the other 16-byte copies, Count in self is left unchanged.
	/// </summary>
	internal static unsafe void CopyPlaneObserverPointer(NativeInterop.NativeBlock16Item04* self, NativeInterop.NativeBlock16Item04* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Uses NativeBlock16Item03, the same 16-byte view as CopyPlaneObserverPointer's block type.
	/// </summary>
	internal static unsafe void CopySelectMethodObserverPointer(NativeInterop.NativeBlock16Item03* self, NativeInterop.NativeBlock16Item03* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// After the copy both slots name the same NativeValueSet observer.
	/// </summary>
	internal static unsafe void CopySelectValuesObserverPointer(NativeInterop.Slot095* self, NativeInterop.Slot095* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Slot005 has the layout of BeaconKey, one select method pointer.
	/// </summary>
	internal static unsafe void CopySelectMethodPointer(NativeInterop.Slot005* self, NativeInterop.Slot005* other) => NativeBlock.Reset(self, other->Target);

	/// <summary>
	/// Slot006 has the layout of CedarSeal, one trim to plane manager pointer.
	/// </summary>
	internal static unsafe void CopyPlaneManagerPointer(NativeInterop.Slot006* self, NativeInterop.Slot006* other) => NativeBlock.Reset(self, other->Target);
}
