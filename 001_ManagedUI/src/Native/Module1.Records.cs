// The native records that Module1.cs (the refine and decimation helpers) and the calculation and
// model observer handles name. Only the fields the code reads are laid out.
namespace NativeInterop
{
	/// <summary>The smart pointer to the fill holes dialog's editable calculation type.</summary>
	public unsafe struct NativeRecord35 { public global::IMeshFillHolesManager.IEditableCalculationType* Target; public void* Count; }

	/// <summary>The smart pointer to the calculation type's model observer.</summary>
	public unsafe struct Blob16N35 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to a model observer of the decimation dialog.</summary>
	public unsafe struct Blob16N32 { public void* Target; public void* Count; }

	/// <summary>A smart pointer's first word, compared with another block's held pointer.</summary>
	public unsafe struct NativeRecord62 { public void* Target; }

	// gcroot slots: a GCHandle of the managed object as a 64-bit integer.
	public struct NodeHandleSlot { public long Handle; }
	public struct EdgeHandleSlot { public long Handle; }
	public struct ShapeHandleSlot { public long Handle; }
	public struct SurfaceHandleSlot { public long Handle; }
	public struct PatchHandleSlot { public long Handle; }
	public struct RegionHandleSlot { public long Handle; }
	public struct FaceHandleSlot { public long Handle; }

	// The pointer a smart pointer holds: the object pointer first.
	public unsafe struct SelectionTypeBox { public global::IMeshRefineManager.IEditableSelectionType* Target; }
	public unsafe struct CalculationTypeBox { public global::IMeshRefineManager.IEditableCalculationType* Target; }
	public unsafe struct EntityMethodBox { public global::IMeshRefineManager.IEditableEntityMethod* Target; }
	public unsafe struct RefineManagerBox { public global::IMeshRefineManager* Target; }
	public unsafe struct PoplarLug { public ManagedUI.Interop.EdgeRef* Target; }
	public unsafe struct OakTenon { public ManagedUI.Interop.VertexRef* Target; }
	public unsafe struct QuinceTang { public ManagedUI.Interop.ShapeRef* Target; }
	public unsafe struct RowanShank { public ManagedUI.Interop.NodeRef* Target; }
	public unsafe struct CinderFlask { public ManagedUI.Interop.FaceRef* Target; }
	public unsafe struct BrookBuckle { public ManagedUI.Interop.CellRef* Target; }
	public unsafe struct DewRidge { public ManagedUI.Interop.NativeSelectionCollection* Target; }
	public unsafe struct Slot028 { public EdgeTarget* Target; }
	public unsafe struct Slot029 { public FaceTarget* Target; }
	public unsafe struct Slot030 { public NodeTarget* Target; }
	public unsafe struct Slot078 { public ManagedUI.Interop.ContourRef* Target; }
	public unsafe struct Slot079 { public ManagedUI.Interop.MaterialRef* Target; }
	public unsafe struct Slot018 { public OpaqueRecord44* Target; }
	public unsafe struct Slot019 { public OpaqueRecord45* Target; }
	public unsafe struct Slot110 { public void* Target; }
	public unsafe struct Slot111 { public void* Target; }
	public unsafe struct Slot112 { public void* Target; }
	public unsafe struct DecimationManagerHolder { public global::IMeshDecimationManager* Target; }
	public unsafe struct DecimationManagerPointerSlot { public global::IMeshDecimationManager* Target; }
	public unsafe struct DecimationSelectionCursor { public global::IMeshDecimationManager.IEditableSelectionType* Target; }
	public unsafe struct DecimationSelectionPointerSlot { public global::IMeshDecimationManager.IEditableSelectionType* Target; }
	public unsafe struct DecimationResultMethodSlot { public global::IMeshDecimationManager.IEditableResultMethod* Target; }
	public unsafe struct DecimationResultPointerSlot { public global::IMeshDecimationManager.IEditableResultMethod* Target; }

	// Iterators over a values list: each step moves by one 16-byte value record.
	public unsafe struct VertexIterator { public NativeRecord70* Current; }
	public unsafe struct CellIterator { public NativeRecord71* Current; }

	// Opaque native objects and buffers that only travel as pointers.
	public struct NodeTarget { }
	public struct EdgeTarget { }
	public struct FaceTarget { }
	public struct OpaqueRecord44 { }
	public struct OpaqueRecord45 { }
	public struct NodeBuffer { }
	public struct EdgeBuffer { }
	public struct VertexBuffer { }
	public struct ShapeBuffer { }
	public struct NativeBlock24Item08 { }
	public struct NativeBlock24Item09 { }
	public struct NativeBlock24Item10 { }
	public struct NativeBlock24Item24 { }
	public struct NativeBlock24Item25 { }
	public struct NativeBlock24Item26 { }
	public struct NativeBlock24Item27 { }
	public struct NativeBlock24Item84 { }
	public struct NativeBlock24Item85 { }
	public struct NativeBlock24Item86 { }

	/// <summary>The decimation manager's proxy: it starts with the manager's smart pointer.</summary>
	public struct IMeshDecimationManagerProxy { }

	/// <summary>The tag of the placement new that Module1.PlacementNew stands for.</summary>
	public struct DecimationPlacementNew { public struct __clr_placement_new_t { } }
}

namespace ManagedUI.Interop
{
	// The refine and decimation dialogs' native observers.
	public struct NodeRef { }
	public struct EdgeRef { }
	public struct VertexRef { }
	public struct ShapeRef { }
	public struct CurveRef { }
	public struct LoopRef { }
	public struct RegionRef { }
}

/// <summary>The copies of a smart pointer (CopyNodeRangePointer to CopyDecimationManagerPointer): the block takes the other's pointer.</summary>
internal partial class Module1
{
	internal static unsafe void CopyNodeRangePointer(NativeInterop.Slot112* self, NativeInterop.Slot112* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyEdgeRangePointer(NativeInterop.Slot110* self, NativeInterop.Slot110* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyVertexRangePointer(NativeInterop.Slot078* self, NativeInterop.Slot078* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyShapeRangePointer(NativeInterop.Slot111* self, NativeInterop.Slot111* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyPatchRangePointer(NativeInterop.Slot079* self, NativeInterop.Slot079* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyDecimationSelectionPointer(NativeInterop.DecimationSelectionCursor* self, NativeInterop.DecimationSelectionCursor* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyDecimationResultPointer(NativeInterop.DecimationResultMethodSlot* self, NativeInterop.DecimationResultMethodSlot* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void CopyDecimationManagerPointer(NativeInterop.DecimationManagerHolder* self, NativeInterop.DecimationManagerHolder* other) => NativeBlock.Reset(self, other->Target);

	internal static unsafe void ResetCalculationType(NativeInterop.NativeRecord35* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetCalculationObserver(NativeInterop.Blob16N35* block) => NativeBlock.Reset(block);
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetModelObserver(NativeInterop.Blob16N32* block) => NativeBlock.Reset(block);
}
