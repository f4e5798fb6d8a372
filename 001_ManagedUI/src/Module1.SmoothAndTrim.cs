/*
 * Holds low-level pointer helpers for four groups of native interfaces, named for area smoothing,
 * trimming to chains, hole-edge smoothing and trimming to a plane, and every helper treats a
 * native holder as a raw 8-byte slot. Store methods write a pointer into a holder's first 8 bytes
 * and return that holder. Read methods turn those bytes back into a typed pointer, and the Is…Set,
 * Is…Null and Compare methods test them against zero or against each other. Swap and Identity
 * helpers exchange or pass through pointer-to-pointer locations, and the Transfer and Forward
 * helpers reinterpret both operands before calling a matching Copy method. Managed view models
 * reach native code through Normal GCHandles kept in a slot: Allocate fills the slot, Resolve or
 * Read fetch the target, Assign replaces it, and Free releases the handle and zeroes the slot, so
 * each slot needs an Allocate first and exactly one Free at the end.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// Exchanges the two pointer values held at left and right. Passing the same location twice
	/// leaves it unchanged. Neither location is checked for null, so both must be readable and
	/// writable.
	/// </summary>
	internal static unsafe void SwapSelectionTypeHandles(IMeshSmoothAreaManager.IEditableSelectionType** left, IMeshSmoothAreaManager.IEditableSelectionType** right)
	{
		IMeshSmoothAreaManager.IEditableSelectionType* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Same three-step exchange for entity method pointers. The temporary keeps the old left value
	/// so that it is not lost when right is copied over left.
	/// </summary>
	internal static unsafe void SwapEntityMethodHandles(IMeshSmoothAreaManager.IEditableEntityMethod** left, IMeshSmoothAreaManager.IEditableEntityMethod** right)
	{
		IMeshSmoothAreaManager.IEditableEntityMethod* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Only the two pointer values move, so neither manager object is touched, copied or released
	/// by the swap.
	/// </summary>
	internal static unsafe void SwapAreaManagerHandles(IMeshSmoothAreaManager** left, IMeshSmoothAreaManager** right)
	{
		IMeshSmoothAreaManager* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Writes the manager's address into the holder's first 8 bytes and returns the same holder so
	/// that a caller can chain another call. Whatever the slot held before is overwritten without
	/// being released, and a null manager stores 0.
	/// </summary>
	internal static unsafe NativeInterop.AreaManagerPointer* StoreAreaManagerPointer(NativeInterop.AreaManagerPointer* self, IMeshSmoothAreaManager* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same pattern as StoreAreaManagerPointer for a smoothing method. For example, a method at
	/// address 8192 leaves the holder's first long equal to 8192, and the returned pointer equals
	/// self.
	/// </summary>
	internal static unsafe NativeInterop.AreaSmoothingMethodPointer* StoreSmoothingMethodPointer(NativeInterop.AreaSmoothingMethodPointer* self, IMeshSmoothAreaManager.IEditableSmoothingMethod* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Stores a selection type pointer in the holder's first 8 bytes. Any bytes of the holder after
	/// the first 8 are left as they were.
	/// </summary>
	internal static unsafe NativeInterop.AreaSelectionTypePointer* StoreSelectionTypePointer(NativeInterop.AreaSelectionTypePointer* self, IMeshSmoothAreaManager.IEditableSelectionType* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Entity method variant of the Store pattern. The previous slot value is discarded, not
	/// released.
	/// </summary>
	internal static unsafe NativeInterop.AreaEntityMethodPointer* StoreEntityMethodPointer(NativeInterop.AreaEntityMethodPointer* self, IMeshSmoothAreaManager.IEditableEntityMethod* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Reads the slot's first 8 bytes back as an address without any check. A zero slot therefore
	/// yields a null AreaSelectionRef pointer, which callers must test before dereferencing it.
	/// </summary>
	internal static unsafe AreaSelectionRef* ReadAreaSelectionRefPointer(NativeInterop.Slot031* self)
	{
		return (AreaSelectionRef*)(*(long*)self);
	}

	/// <summary>
	/// Same unchecked read as ReadAreaSelectionRefPointer, typed as an AreaSmoothingRef pointer.
	/// </summary>
	internal static unsafe AreaSmoothingRef* ReadAreaSmoothingRefPointer(NativeInterop.Slot032* self)
	{
		return (AreaSmoothingRef*)(*(long*)self);
	}

	internal static unsafe AreaEntityRef* ReadAreaEntityRefPointer(NativeInterop.Slot033* self)
	{
		return (AreaEntityRef*)(*(long*)self);
	}

	/// <summary>
	/// The result is returned as a one-byte value, so native callers see 0 or 1 in a single byte.
	/// It is true when the record's first 8 bytes are nonzero. Any nonzero bit pattern counts as
	/// set, whether or not it still points at a live object.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSmoothingMethodPointerSet(NativeInterop.NativeRecord52* self)
	{
		return *(long*)self != 0L;
	}

	/// <summary>
	/// Same nonzero test on the first 8 bytes of a selection type record.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSelectionTypePointerSet(NativeInterop.NativeRecord51* self)
	{
		return *(long*)self != 0L;
	}

	/// <summary>
	/// Same nonzero test on the first 8 bytes of an entity method record.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEntityMethodPointerSet(NativeInterop.NativeRecord50* self)
	{
		return *(long*)self != 0L;
	}

	/// <summary>
	/// The body is empty, so a call leaves every byte of the block as it was and releases nothing
	/// the block points to.
	/// </summary>
	internal static unsafe void DestroyAreaBlock31(NativeInterop.NativeBlock24Item31* self)
	{
	}

	internal static unsafe void DestroyAreaBlock30(NativeInterop.NativeBlock24Item30* self)
	{
	}

	internal static unsafe void DestroyAreaBlock29(NativeInterop.NativeBlock24Item29* self)
	{
	}

	internal static unsafe void DestroyAreaBlock28(NativeInterop.NativeBlock24Item28* self)
	{
	}

	/// <summary>
	/// Compares only the first 8 bytes of each record, which hold the stored pointers. Two records
	/// that both hold 0 compare equal, and bytes beyond the first 8 play no part.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareEntityMethodPointer(NativeInterop.NativeRecord62* left, NativeInterop.NativeRecord50* right)
	{
		return *(long*)left == *(long*)right;
	}

	/// <summary>
	/// Each Compare…Pointer method here takes a NativeRecord62 on the left, so one such record can
	/// be tested against any of the pointer record kinds with the same 8-byte comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareSelectionTypePointer(NativeInterop.NativeRecord62* left, NativeInterop.NativeRecord51* right)
	{
		return *(long*)left == *(long*)right;
	}

	/// <summary>
	/// Same 8-byte comparison against a smoothing method record.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareSmoothingMethodPointer(NativeInterop.NativeRecord62* left, NativeInterop.NativeRecord52* right)
	{
		return *(long*)left == *(long*)right;
	}

	/// <summary>
	/// Returns its argument unchanged. The Identity helpers give a typed pointer-to-pointer with no
	/// conversion, so the result aliases the caller's own location.
	/// </summary>
	internal static unsafe ManagedUI.Interop.AreaSmoothingHandle** IdentityAreaSmoothingHandlePtr(ManagedUI.Interop.AreaSmoothingHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaSelectionHandle** IdentityAreaSelectionHandlePtr(ManagedUI.Interop.AreaSelectionHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaEntityHandle** IdentityAreaEntityHandlePtr(ManagedUI.Interop.AreaEntityHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaSmoothingMethodHandle** IdentityAreaSmoothingMethodHandlePtr(ManagedUI.Interop.AreaSmoothingMethodHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaSmoothingOptionsHandle** IdentityAreaSmoothingOptionsHandlePtr(ManagedUI.Interop.AreaSmoothingOptionsHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaSelectionOptionsHandle** IdentityAreaSelectionOptionsHandlePtr(ManagedUI.Interop.AreaSelectionOptionsHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.AreaManagerOptionsHandle** IdentityAreaManagerOptionsHandlePtr(ManagedUI.Interop.AreaManagerOptionsHandle** arg)
	{
		return arg;
	}

	/// <summary>
	/// Like the other Identity helpers, it does not read or write through arg, so a null argument
	/// comes back as null.
	/// </summary>
	internal static unsafe IMeshSmoothAreaManager.IEditableSmoothingMethod** IdentitySmoothingMethodPtr(IMeshSmoothAreaManager.IEditableSmoothingMethod** arg)
	{
		return arg;
	}

	internal static unsafe IMeshSmoothAreaManager.IEditableSelectionType** IdentitySelectionTypePtr(IMeshSmoothAreaManager.IEditableSelectionType** arg)
	{
		return arg;
	}

	internal static unsafe IMeshSmoothAreaManager.IEditableEntityMethod** IdentityEntityMethodPtr(IMeshSmoothAreaManager.IEditableEntityMethod** arg)
	{
		return arg;
	}

	internal static unsafe IMeshSmoothAreaManager** IdentityAreaManagerPtr(IMeshSmoothAreaManager** arg)
	{
		return arg;
	}

	/// <summary>
	/// Stores a selection handle pointer into the holder's first 8 bytes and returns the holder.
	/// Like every Store method here, it neither reads nor releases the previous value.
	/// </summary>
	internal static unsafe NativeInterop.SpruceCleat* StoreAreaSelectionHandlePointer(NativeInterop.SpruceCleat* self, ManagedUI.Interop.AreaSelectionHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same store for a smoothing method handle, into a TeakBushing holder.
	/// </summary>
	internal static unsafe NativeInterop.TeakBushing* StoreAreaSmoothingMethodHandlePointer(NativeInterop.TeakBushing* self, ManagedUI.Interop.AreaSmoothingMethodHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe NativeInterop.ThornGuide* StoreAreaSelectionOptionsHandlePointer(NativeInterop.ThornGuide* self, ManagedUI.Interop.AreaSelectionOptionsHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same store for a smoothing handle. The holder's type changes, but the bytes written and the
	/// return value follow the same rule.
	/// </summary>
	internal static unsafe NativeInterop.UmbelStud* StoreAreaSmoothingHandlePointer(NativeInterop.UmbelStud* self, ManagedUI.Interop.AreaSmoothingHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe NativeInterop.EchoSpindle* StoreAreaEntityHandlePointer(NativeInterop.EchoSpindle* self, ManagedUI.Interop.AreaEntityHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe NativeInterop.FallowCrate* StoreAreaSmoothingOptionsHandlePointer(NativeInterop.FallowCrate* self, ManagedUI.Interop.AreaSmoothingOptionsHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe NativeInterop.GarnetShim* StoreAreaManagerOptionsHandlePointer(NativeInterop.GarnetShim* self, ManagedUI.Interop.AreaManagerOptionsHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// The body is empty, so the buffer's contents are not cleared or released by this call.
	/// </summary>
	internal static unsafe void DestroyAreaBuffer1(NativeInterop.AreaBuffer1* self)
	{
	}

	internal static unsafe void DestroyAreaBuffer2(NativeInterop.AreaBuffer2* self)
	{
	}

	internal static unsafe void DestroyAreaBuffer3(NativeInterop.AreaBuffer3* self)
	{
	}

	internal static unsafe void DestroyAreaBuffer4(NativeInterop.AreaBuffer4* self)
	{
	}

	internal static unsafe void DestroyAreaBlock87(NativeInterop.NativeBlock24Item87* self)
	{
	}

	internal static unsafe void DestroyAreaBlock88(NativeInterop.NativeBlock24Item88* self)
	{
	}

	internal static unsafe void DestroyAreaBlock89(NativeInterop.NativeBlock24Item89* self)
	{
	}

	/// <summary>
	/// The tag argument only selects this overload over the other two PlacementNew methods. Size is
	/// not read and no memory is allocated, so where must already point at enough caller-owned
	/// storage, and a null where comes back as null.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* where, ChainsPlacementNew.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Reinterprets the proxy pointer as a NativeRecord56 at the same address with no offset.
	/// Record-based helpers such as TransferChainsManager and IdentityChainsManagerRecord therefore
	/// act on the proxy's own leading bytes.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord56* CastToChainsProxy(IMeshTrimToChainsManagerProxy* self)
	{
		return (NativeInterop.NativeRecord56*)self;
	}

	/// <summary>
	/// Reads the first 8 bytes of a Slot004 as the chains manager address. TransferChainsManager
	/// uses the same Slot004 view, so both work on the same leading bytes.
	/// </summary>
	internal static unsafe IMeshTrimToChainsManager* ReadChainsManagerPointer(NativeInterop.Slot004* self)
	{
		return (IMeshTrimToChainsManager*)(*(long*)self);
	}

	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ViewModelBase3 ResolveChainsModelHandle(ChainsModelGcHandle* self)
	{
		// The holder's first 8 bytes hold a GCHandle value stored by AllocateChainsModelHandle; this file
		// targets AMD64, so a long is pointer-sized. If FreeChainsModelHandle has already zeroed the slot,
		// reading Target throws InvalidOperationException.
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ViewModelBase3)gCHandle.Target;
	}

	/// <summary>
	/// Same steps as ResolveChainsModelHandle: the slot value is turned back into a GCHandle and
	/// its target is cast to ViewModelBase3. A target of another type makes the cast throw
	/// InvalidCastException, and a null target returns null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ViewModelBase3 ReadChainsModelHandle(ChainsModelGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ViewModelBase3)gCHandle.Target;
	}

	/// <summary>
	/// Changes which object the existing handle refers to without allocating a new one. GCHandle is
	/// a struct over the handle value, so setting Target on this local copy updates the shared
	/// handle entry, and the slot's 8 bytes stay the same. The slot must already hold a live handle
	/// from AllocateChainsModelHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ChainsModelGcHandle* AssignChainsModelHandleTarget(ChainsModelGcHandle* self, ManagedUI.Interop.ViewModelBase3 value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Releases the handle first and then zeroes the slot. Any later Resolve, Read, Assign or Free
	/// on the zeroed slot throws InvalidOperationException instead of acting on a released handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeChainsModelHandle(ChainsModelGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal static unsafe ChainsModelGcHandle* AllocateChainsModelHandle(ChainsModelGcHandle* self, ManagedUI.Interop.ViewModelBase3 value)
	{
		// A Normal handle keeps the view model alive until FreeChainsModelHandle runs, but it does not pin
		// it: the object can still move. Native code should keep and pass back only the handle
		// value, never an object address.
		GCHandle gCHandle = GCHandle.Alloc(value);
		// GCHandle.Alloc accepts a null value, and in that case ResolveChainsModelHandle returns
		// null. The handle's IntPtr value is stored as a long in the slot's first 8 bytes.
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	internal static unsafe void TransferChainsObserver(NativeInterop.Blob16N56* self, NativeInterop.Blob16N56* other)
	{
		// Both sides are cast to the element type CopyChainsObserverPointer expects; the copy itself is done there.
		CopyChainsObserverPointer((NativeInterop.NativeBlock16Item02*)self, (NativeInterop.NativeBlock16Item02*)other);
	}

	internal static unsafe void TransferChainsManager(NativeInterop.NativeRecord56* self, NativeInterop.NativeRecord56* other)
	{
		// Both holders are viewed as Slot004 so that CopyChainsManagerPointer receives the manager pointer slot.
		CopyChainsManagerPointer((NativeInterop.Slot004*)self, (NativeInterop.Slot004*)other);
	}

	/// <summary>
	/// Returns the record pointer unchanged, with no copy of the record behind it.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord56* IdentityChainsManagerRecord(NativeInterop.NativeRecord56* arg)
	{
		return arg;
	}

	/// <summary>
	/// Exchanges two chains options handle pointers. Only the values at the two locations move.
	/// </summary>
	internal static unsafe void SwapChainsOptionsHandles(ManagedUI.Interop.ChainsOptionsHandle** left, ManagedUI.Interop.ChainsOptionsHandle** right)
	{
		ManagedUI.Interop.ChainsOptionsHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Swaps two chains manager pointers. Neither manager is released, and the same location passed
	/// twice is left as it was.
	/// </summary>
	internal static unsafe void SwapChainsManagerHandles(IMeshTrimToChainsManager** left, IMeshTrimToChainsManager** right)
	{
		IMeshTrimToChainsManager* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Writes the chains manager address into the ArgonTag's first 8 bytes and returns the holder
	/// for chaining.
	/// </summary>
	internal static unsafe NativeInterop.ArgonTag* StoreChainsManagerPointer(NativeInterop.ArgonTag* self, IMeshTrimToChainsManager* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// The body is empty, so the block is left untouched.
	/// </summary>
	internal static unsafe void DestroyChainsBlock34(NativeInterop.NativeBlock24Item34* self)
	{
	}

	internal static unsafe ManagedUI.Interop.ChainsOptionsHandle** IdentityChainsOptionsHandlePtr(ManagedUI.Interop.ChainsOptionsHandle** arg)
	{
		return arg;
	}

	/// <summary>
	/// Returns arg as given. No dereference happens, so null is passed through.
	/// </summary>
	internal static unsafe IMeshTrimToChainsManager** IdentityChainsManagerPtr(IMeshTrimToChainsManager** arg)
	{
		return arg;
	}

	/// <summary>
	/// Stores a chains options handle pointer, overwriting the holder's first 8 bytes without
	/// reading them.
	/// </summary>
	internal static unsafe NativeInterop.YarrowKnob* StoreChainsOptionsHandlePointer(NativeInterop.YarrowKnob* self, ManagedUI.Interop.ChainsOptionsHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe void DestroyChainsBuffer(NativeInterop.ChainsBuffer* self)
	{
	}

	/// <summary>
	/// Same behaviour as the chains overload: it returns where unchanged and allocates nothing.
	/// Only the tag type differs, and that tag picks this overload.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* where, HoleEdgesPlacementNew.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Reinterprets the hole edges proxy as a NativeRecord55 at the same address.
	/// ForwardHoleEdgesManagerCopy and IdentityHoleEdgesManagerRecord take that record type.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord55* CastToHoleEdgesProxy(IMeshSmoothHoleEdgesManagerProxy* self)
	{
		return (NativeInterop.NativeRecord55*)self;
	}

	/// <summary>
	/// Reads a Slot003's first 8 bytes as the hole edges manager address.
	/// ForwardHoleEdgesManagerCopy views its records as Slot003, so both use the same bytes.
	/// </summary>
	internal static unsafe IMeshSmoothHoleEdgesManager* ReadHoleEdgesManagerPointer(NativeInterop.Slot003* self)
	{
		return (IMeshSmoothHoleEdgesManager*)(*(long*)self);
	}

	/// <summary>
	/// True when both iterators hold the same address. This is the end test for a walk that reads
	/// each element with ReadResultValueFromIterator and steps with AdvanceResultValueIterator. The
	/// end address must lie a whole number of 16-byte steps past the start, or the walk steps past
	/// it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameResultValuePosition(NativeInterop.ResultValueIterator* self, NativeInterop.ResultValueIterator* right)
	{
		return *(long*)self == *(long*)right;
	}

	/// <summary>
	/// Moves the stored address forward by 16 bytes, the element size this iterator assumes. For
	/// example, an address of 4096 becomes 4112 after one call and 4128 after two. No end check is
	/// made here, so callers compare with IsSameResultValuePosition before each read.
	/// </summary>
	internal static unsafe NativeInterop.ResultValueIterator* AdvanceResultValueIterator(NativeInterop.ResultValueIterator* self)
	{
		*(long*)self += 16L;
		return self;
	}

	/// <summary>
	/// Returns the current address as a NativeRecord86 pointer, that is, the element itself and not
	/// its contents. ReadHoleEdgesCursorPointer and IsResultValueNull then read that element's
	/// first 8 bytes.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord86* ReadResultValueFromIterator(NativeInterop.ResultValueIterator* self)
	{
		return (NativeInterop.NativeRecord86*)(*(long*)self);
	}

	/// <summary>
	/// Casts the handle target to EditableValueBase2. The slot must hold a handle from
	/// AllocateResultMethodValueHandle that FreeResultMethodValueHandle has not yet released.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.EditableValueBase2 ResolveResultMethodValueHandle(HoleEdgesGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.EditableValueBase2)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeResultMethodValueHandle(HoleEdgesGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Same release rule as FreeChainsModelHandle: the slot is zeroed after Free so a second call or a
		// null check does not reuse a dead handle.
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Reads a Slot094 as a HoleEdgesResultHandle address. ForwardResultValuesObserverCopy views
	/// its blobs as Slot094 too, so both work on the same leading 8 bytes.
	/// </summary>
	internal static unsafe ManagedUI.Interop.HoleEdgesResultHandle* ReadHoleEdgesResultHandlePointer(NativeInterop.Slot094* self)
	{
		return (ManagedUI.Interop.HoleEdgesResultHandle*)(*(long*)self);
	}

	/// <summary>
	/// Slot002 is also the view ForwardResultMethodCopy passes to CopyResultMethodPointer, so this
	/// reads the same leading 8 bytes that the copy works on.
	/// </summary>
	internal static unsafe IMeshSmoothHoleEdgesManager.IEditableResultMethod* ReadResultMethodPointer(NativeInterop.Slot002* self)
	{
		return (IMeshSmoothHoleEdgesManager.IEditableResultMethod*)(*(long*)self);
	}

	/// <summary>
	/// Returns the NativeModelViewModel2 behind the slot written by AllocateHoleEdgesModelHandle. A
	/// slot already zeroed by FreeHoleEdgesModelHandle throws instead of returning.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.NativeModelViewModel2 ResolveHoleEdgesModelHandle(HoleEdgesModelGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.NativeModelViewModel2)gCHandle.Target;
	}

	/// <summary>
	/// Same steps as ResolveHoleEdgesModelHandle. A target of a type other than
	/// NativeModelViewModel2 makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.NativeModelViewModel2 ReadHoleEdgesModelHandle(HoleEdgesModelGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.NativeModelViewModel2)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place, so the slot value does not change and no second
	/// handle is created. The previous target stops being kept alive by this handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe HoleEdgesModelGcHandle* AssignHoleEdgesModelHandleTarget(HoleEdgesModelGcHandle* self, ManagedUI.Interop.NativeModelViewModel2 value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Releases the handle, then zeroes the slot so that later calls on it throw rather than act on
	/// a released handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHoleEdgesModelHandle(HoleEdgesModelGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal static unsafe HoleEdgesModelGcHandle* AllocateHoleEdgesModelHandle(HoleEdgesModelGcHandle* self, ManagedUI.Interop.NativeModelViewModel2 value)
	{
		// A Normal handle keeps the model alive for as long as native code holds the slot. It must
		// be paired with exactly one FreeHoleEdgesModelHandle.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// The body is empty, so self keeps its own address after the call.
	/// </summary>
	internal static unsafe void NoOpResultValueIteratorCopy(NativeInterop.ResultValueIterator* self, NativeInterop.ResultValueIterator* right)
	{
	}

	internal static unsafe void ForwardHoleEdgesObserverCopy(NativeInterop.Blob16N55* self, NativeInterop.Blob16N55* other)
	{
		// Forwards to CopyHoleEdgesObserverPointer with the buffers viewed as the item type it takes.
		CopyHoleEdgesObserverPointer((NativeInterop.NativeBlock16Item01*)self, (NativeInterop.NativeBlock16Item01*)other);
	}

	/// <summary>
	/// Views both blobs as Slot134, the type CopyResultMethodObserverPointer takes. No bytes are
	/// moved in this method itself.
	/// </summary>
	internal static unsafe void ForwardResultMethodObserverCopy(NativeInterop.Blob16N54* self, NativeInterop.Blob16N54* other)
	{
		CopyResultMethodObserverPointer((NativeInterop.Slot134*)self, (NativeInterop.Slot134*)other);
	}

	internal static unsafe HoleEdgesGcHandle* AllocateResultMethodValueHandle(HoleEdgesGcHandle* self, ManagedUI.Interop.EditableValueBase2 value)
	{
		// Allocated here and released only by FreeResultMethodValueHandle. Until then, the GC keeps the value
		// alive.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Views both blobs as Slot094 before forwarding. ReadHoleEdgesResultHandlePointer reads the
	/// same view.
	/// </summary>
	internal static unsafe void ForwardResultValuesObserverCopy(NativeInterop.Blob16N14* self, NativeInterop.Blob16N14* other)
	{
		CopyResultValuesObserverPointer((NativeInterop.Slot094*)self, (NativeInterop.Slot094*)other);
	}

	/// <summary>
	/// Views both records as Slot002 so that CopyResultMethodPointer receives the result method
	/// pointer slot at offset 0.
	/// </summary>
	internal static unsafe void ForwardResultMethodCopy(NativeInterop.NativeRecord54* self, NativeInterop.NativeRecord54* other)
	{
		CopyResultMethodPointer((NativeInterop.Slot002*)self, (NativeInterop.Slot002*)other);
	}

	/// <summary>
	/// Views both records as Slot003, the same view ReadHoleEdgesManagerPointer reads, before
	/// forwarding to CopyHoleEdgesManagerPointer.
	/// </summary>
	internal static unsafe void ForwardHoleEdgesManagerCopy(NativeInterop.NativeRecord55* self, NativeInterop.NativeRecord55* other)
	{
		CopyHoleEdgesManagerPointer((NativeInterop.Slot003*)self, (NativeInterop.Slot003*)other);
	}

	/// <summary>
	/// Returns the EditableResultViewModel held by the handle in the slot. The slot must come from
	/// AllocateResultMethodModelHandle and not yet be freed.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.EditableResultViewModel ResolveResultMethodModelHandle(ResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.EditableResultViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Same steps as ResolveResultMethodModelHandle. A null target yields null, and an object of
	/// another type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.EditableResultViewModel ReadResultMethodModelHandle(ResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.EditableResultViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Updates the existing handle's target, so the slot keeps the same handle value. The slot must
	/// hold a live handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ResultGcHandle* AssignResultMethodModelHandleTarget(ResultGcHandle* self, ManagedUI.Interop.EditableResultViewModel value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot. A second Free on the same slot throws
	/// InvalidOperationException instead of releasing twice.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeResultMethodModelHandle(ResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal static unsafe ResultGcHandle* AllocateResultMethodModelHandle(ResultGcHandle* self, ManagedUI.Interop.EditableResultViewModel value)
	{
		// Must be paired with one FreeResultMethodModelHandle; until then the result view model stays reachable.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns the record pointer unchanged.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord54* IdentityResultMethodRecord(NativeInterop.NativeRecord54* arg)
	{
		return arg;
	}

	/// <summary>
	/// Reads the element's first 8 bytes as a HoleEdgesCursor address. IsResultValueNull tests
	/// those same 8 bytes, so call it first when an element may hold 0.
	/// </summary>
	internal static unsafe HoleEdgesCursor* ReadHoleEdgesCursorPointer(NativeInterop.NativeRecord86* self)
	{
		return (HoleEdgesCursor*)(*(long*)self);
	}

	/// <summary>
	/// Returns arg as given, with no dereference.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord55* IdentityHoleEdgesManagerRecord(NativeInterop.NativeRecord55* arg)
	{
		return arg;
	}

	/// <summary>
	/// Reads the same leading 8 bytes that IsResultMethodSet tests, typed as the result method
	/// interface. A zero record yields null.
	/// </summary>
	internal static unsafe IMeshSmoothHoleEdgesManager.IEditableResultMethod* ReadResultMethodFromRecord(NativeInterop.NativeRecord54* self)
	{
		return (IMeshSmoothHoleEdgesManager.IEditableResultMethod*)(*(long*)self);
	}

	internal static unsafe NativeInterop.NativeRecord86* IdentityResultValue(NativeInterop.NativeRecord86* arg)
	{
		return arg;
	}

	/// <summary>
	/// True when the element's first 8 bytes are zero. These are the same bytes that
	/// ReadHoleEdgesCursorPointer turns into a cursor.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsResultValueNull(NativeInterop.NativeRecord86* left, void* unused)
	{
		return *(long*)left == 0L;
	}

	/// <summary>
	/// Exchanges two hole edges options handle pointers. Only the values move.
	/// </summary>
	internal static unsafe void SwapHoleEdgesOptionsHandles(ManagedUI.Interop.HoleEdgesOptionsHandle** left, ManagedUI.Interop.HoleEdgesOptionsHandle** right)
	{
		ManagedUI.Interop.HoleEdgesOptionsHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe void SwapHoleEdgesSelectionHandles(ManagedUI.Interop.HoleEdgesSelectionHandle** left, ManagedUI.Interop.HoleEdgesSelectionHandle** right)
	{
		ManagedUI.Interop.HoleEdgesSelectionHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Swaps two result handle pointers through a temporary, so neither value is lost.
	/// </summary>
	internal static unsafe void SwapHoleEdgesResultHandles(ManagedUI.Interop.HoleEdgesResultHandle** left, ManagedUI.Interop.HoleEdgesResultHandle** right)
	{
		ManagedUI.Interop.HoleEdgesResultHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe void SwapResultMethodHandles(IMeshSmoothHoleEdgesManager.IEditableResultMethod** left, IMeshSmoothHoleEdgesManager.IEditableResultMethod** right)
	{
		IMeshSmoothHoleEdgesManager.IEditableResultMethod* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Swaps two hole edges manager pointers. Neither manager is released by the swap.
	/// </summary>
	internal static unsafe void SwapHoleEdgesManagerHandles(IMeshSmoothHoleEdgesManager** left, IMeshSmoothHoleEdgesManager** right)
	{
		IMeshSmoothHoleEdgesManager* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Stores the manager address in the holder's first 8 bytes and returns the holder. The
	/// previous value is overwritten, not released.
	/// </summary>
	internal static unsafe NativeInterop.HoleEdgesManagerPointer* StoreHoleEdgesManagerPointer(NativeInterop.HoleEdgesManagerPointer* self, IMeshSmoothHoleEdgesManager* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same store for a result method pointer.
	/// </summary>
	internal static unsafe NativeInterop.HoleEdgesResultMethodPointer* StoreResultMethodPointer(NativeInterop.HoleEdgesResultMethodPointer* self, IMeshSmoothHoleEdgesManager.IEditableResultMethod* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same read as ReadHoleEdgesCursorPointer, but from a Slot034 holder instead of a result
	/// element.
	/// </summary>
	internal static unsafe HoleEdgesCursor* ReadHoleEdgesCursorFromSlot(NativeInterop.Slot034* self)
	{
		return (HoleEdgesCursor*)(*(long*)self);
	}

	/// <summary>
	/// True when the record's first 8 bytes are nonzero. ReadResultMethodFromRecord returns null in
	/// exactly the case where this returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsResultMethodSet(NativeInterop.NativeRecord54* self)
	{
		return *(long*)self != 0L;
	}

	internal static unsafe void DestroyHoleEdgesBlock33(NativeInterop.NativeBlock24Item33* self)
	{
	}

	internal static unsafe void DestroyHoleEdgesBlock32(NativeInterop.NativeBlock24Item32* self)
	{
	}

	/// <summary>
	/// Compares the first 8 bytes of both records, so equal pointers, including two zeros, give
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareResultMethodPointer(NativeInterop.NativeRecord62* left, NativeInterop.NativeRecord54* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe ManagedUI.Interop.HoleEdgesOptionsHandle** IdentityHoleEdgesOptionsHandlePtr(ManagedUI.Interop.HoleEdgesOptionsHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.HoleEdgesSelectionHandle** IdentityHoleEdgesSelectionHandlePtr(ManagedUI.Interop.HoleEdgesSelectionHandle** arg)
	{
		return arg;
	}

	internal static unsafe ManagedUI.Interop.HoleEdgesResultHandle** IdentityHoleEdgesResultHandlePtr(ManagedUI.Interop.HoleEdgesResultHandle** arg)
	{
		return arg;
	}

	internal static unsafe IMeshSmoothHoleEdgesManager.IEditableResultMethod** IdentityResultMethodPtr(IMeshSmoothHoleEdgesManager.IEditableResultMethod** arg)
	{
		return arg;
	}

	internal static unsafe IMeshSmoothHoleEdgesManager** IdentityHoleEdgesManagerPtr(IMeshSmoothHoleEdgesManager** arg)
	{
		return arg;
	}

	/// <summary>
	/// Stores a hole edges selection handle pointer into the VetchSleeve's first 8 bytes and
	/// returns it.
	/// </summary>
	internal static unsafe NativeInterop.VetchSleeve* StoreHoleEdgesSelectionHandlePointer(NativeInterop.VetchSleeve* self, ManagedUI.Interop.HoleEdgesSelectionHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe NativeInterop.WillowBoss* StoreHoleEdgesOptionsHandlePointer(NativeInterop.WillowBoss* self, ManagedUI.Interop.HoleEdgesOptionsHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Stores a result handle pointer. The holder's earlier value is discarded.
	/// </summary>
	internal static unsafe NativeInterop.HollowSpur* StoreHoleEdgesResultHandlePointer(NativeInterop.HollowSpur* self, ManagedUI.Interop.HoleEdgesResultHandle* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// The body is empty, so the buffer is left as it was.
	/// </summary>
	internal static unsafe void DestroyHoleEdgesBuffer1(NativeInterop.HoleEdgesBuffer1* self)
	{
	}

	internal static unsafe void DestroyHoleEdgesBuffer2(NativeInterop.HoleEdgesBuffer2* self)
	{
	}

	internal static unsafe void DestroyHoleEdgesBlock90(NativeInterop.NativeBlock24Item90* self)
	{
	}

	/// <summary>
	/// Third PlacementNew overload. It returns where unchanged, and only the tag type decides that
	/// this one is called.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* where, PlanePlacementNew.__clr_placement_new_t tag)
	{
		return where;
	}

	/// <summary>
	/// Reinterprets the plane proxy as a NativeRecord58 at the same address.
	/// ForwardPlaneManagerCopy and IdentityPlaneManagerRecord use that type.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord58* CastToPlaneProxy(IMeshTrimToPlaneManagerProxy* self)
	{
		return (NativeInterop.NativeRecord58*)self;
	}

	/// <summary>
	/// Reads the Slot006 view's first 8 bytes as the plane manager address. ForwardPlaneManagerCopy
	/// uses the same view.
	/// </summary>
	internal static unsafe IMeshTrimToPlaneManager* ReadPlaneManagerPointer(NativeInterop.Slot006* self)
	{
		return (IMeshTrimToPlaneManager*)(*(long*)self);
	}

	/// <summary>
	/// True when both iterators hold the same address. As with the result values iterator, the end
	/// must lie a whole number of 16-byte steps from the start.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameSelectValuePosition(NativeInterop.SelectValueIterator* self, NativeInterop.SelectValueIterator* right)
	{
		return *(long*)self == *(long*)right;
	}

	/// <summary>
	/// Steps the stored address by 16 bytes. For example, 8192 becomes 8208 after one call. No end
	/// check is made here.
	/// </summary>
	internal static unsafe NativeInterop.SelectValueIterator* AdvanceSelectValueIterator(NativeInterop.SelectValueIterator* self)
	{
		*(long*)self += 16L;
		return self;
	}

	/// <summary>
	/// Returns the current address itself as a NativeRecord87 pointer. ReadPlaneCursorPointer and
	/// IsSelectValueNull read that element's first 8 bytes.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord87* ReadSelectValueFromIterator(NativeInterop.SelectValueIterator* self)
	{
		return (NativeInterop.NativeRecord87*)(*(long*)self);
	}

	/// <summary>
	/// Returns the EditableSelectMethodViewModel2 behind the slot written by
	/// AllocatePlaneSelectHandle. FreePlaneSelectHandle releases it.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.EditableSelectMethodViewModel2 ResolvePlaneHandle(PlaneSelectGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.EditableSelectMethodViewModel2)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. ResolvePlaneHandle on the zeroed slot then throws
	/// InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePlaneSelectHandle(PlaneSelectGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// ForwardSelectValuesObserverCopy views its blobs as Slot095, so this read and that copy share
	/// the same leading 8 bytes.
	/// </summary>
	internal static unsafe ManagedUI.Interop.NativeValueSet* ReadNativeValueSetPointer(NativeInterop.Slot095* self)
	{
		return (ManagedUI.Interop.NativeValueSet*)(*(long*)self);
	}

	/// <summary>
	/// Slot005 is the view ForwardSelectMethodCopy passes on, so this reads the pointer that the
	/// copy carries.
	/// </summary>
	internal static unsafe IMeshTrimToPlaneManager.IEditableSelectMethod* ReadSelectMethodPointer(NativeInterop.Slot005* self)
	{
		return (IMeshTrimToPlaneManager.IEditableSelectMethod*)(*(long*)self);
	}

	/// <summary>
	/// Returns the ViewModelBase4 held in the slot written by AllocatePlaneModelHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ViewModelBase4 ResolvePlaneModelHandle(PlaneGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ViewModelBase4)gCHandle.Target;
	}

	/// <summary>
	/// Same steps as ResolvePlaneModelHandle. A target of another type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ViewModelBase4 ReadPlaneModelHandle(PlaneGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ViewModelBase4)gCHandle.Target;
	}

	/// <summary>
	/// Changes the target of the existing handle without changing the slot's stored value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe PlaneGcHandle* AssignPlaneModelHandleTarget(PlaneGcHandle* self, ManagedUI.Interop.ViewModelBase4 value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Releases the plane model handle and zeroes the slot so that a repeat call throws instead of
	/// releasing twice.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePlaneModelHandle(PlaneGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal static unsafe PlaneGcHandle* AllocatePlaneModelHandle(PlaneGcHandle* self, ManagedUI.Interop.ViewModelBase4 value)
	{
		// Must be paired with one FreePlaneModelHandle; the handle is Normal, not pinned.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// The body is empty, so self keeps its own address.
	/// </summary>
	internal static unsafe void NoOpSelectValueIteratorCopy(NativeInterop.SelectValueIterator* self, NativeInterop.SelectValueIterator* right)
	{
	}

	/// <summary>
	/// Views both blobs as NativeBlock16Item04 before forwarding to CopyPlaneObserverPointer.
	/// </summary>
	internal static unsafe void ForwardPlaneObserverCopy(NativeInterop.Blob16N58* self, NativeInterop.Blob16N58* other)
	{
		CopyPlaneObserverPointer((NativeInterop.NativeBlock16Item04*)self, (NativeInterop.NativeBlock16Item04*)other);
	}

	/// <summary>
	/// Views both blobs as NativeBlock16Item03, the type CopySelectMethodObserverPointer takes.
	/// </summary>
	internal static unsafe void ForwardSelectMethodObserverCopy(NativeInterop.Blob16N57* self, NativeInterop.Blob16N57* other)
	{
		CopySelectMethodObserverPointer((NativeInterop.NativeBlock16Item03*)self, (NativeInterop.NativeBlock16Item03*)other);
	}

	internal static unsafe PlaneSelectGcHandle* AllocatePlaneSelectHandle(PlaneSelectGcHandle* self, ManagedUI.Interop.EditableSelectMethodViewModel2 value)
	{
		// Must be paired with one FreePlaneSelectHandle; overwriting the slot first would leave the old
		// handle unreleased.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Views both blobs as Slot095, the same view ReadNativeValueSetPointer reads.
	/// </summary>
	internal static unsafe void ForwardSelectValuesObserverCopy(NativeInterop.Blob16N15* self, NativeInterop.Blob16N15* other)
	{
		CopySelectValuesObserverPointer((NativeInterop.Slot095*)self, (NativeInterop.Slot095*)other);
	}

	/// <summary>
	/// Views both records as Slot005 so that CopySelectMethodPointer gets the select method slot at
	/// offset 0.
	/// </summary>
	internal static unsafe void ForwardSelectMethodCopy(NativeInterop.NativeRecord57* self, NativeInterop.NativeRecord57* other)
	{
		CopySelectMethodPointer((NativeInterop.Slot005*)self, (NativeInterop.Slot005*)other);
	}

	/// <summary>
	/// Views both records as Slot006, the view ReadPlaneManagerPointer reads, before forwarding.
	/// </summary>
	internal static unsafe void ForwardPlaneManagerCopy(NativeInterop.NativeRecord58* self, NativeInterop.NativeRecord58* other)
	{
		CopyPlaneManagerPointer((NativeInterop.Slot006*)self, (NativeInterop.Slot006*)other);
	}

	/// <summary>
	/// Returns the ObservableViewModelBase behind the slot written by
	/// AllocateSelectMethodModelHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ObservableViewModelBase ResolveSelectMethodModelHandle(PlaneResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ObservableViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Same steps as ResolveSelectMethodModelHandle. A null target returns null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ManagedUI.Interop.ObservableViewModelBase ReadSelectMethodModelHandle(PlaneResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedUI.Interop.ObservableViewModelBase)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place, so the slot keeps the same handle value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe PlaneResultGcHandle* AssignSelectMethodModelHandleTarget(PlaneResultGcHandle* self, ManagedUI.Interop.ObservableViewModelBase value)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return self;
	}

	/// <summary>
	/// Frees the handle, then zeroes the slot so that any later call on it throws
	/// InvalidOperationException.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeSelectMethodModelHandle(PlaneResultGcHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	internal static unsafe PlaneResultGcHandle* AllocateSelectMethodModelHandle(PlaneResultGcHandle* self, ManagedUI.Interop.ObservableViewModelBase value)
	{
		// Must be paired with one FreeSelectMethodModelHandle; Read and Resolve rely on the slot holding this
		// value.
		GCHandle gCHandle = GCHandle.Alloc(value);
		IntPtr intPtr = (IntPtr)gCHandle;
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns the record pointer unchanged.
	/// </summary>
	internal static unsafe NativeInterop.NativeRecord57* IdentitySelectMethodRecord(NativeInterop.NativeRecord57* arg)
	{
		return arg;
	}

	/// <summary>
	/// Reads the element's first 8 bytes as a PlaneCursor address. IsSelectValueNull tests those
	/// bytes first when they may be zero.
	/// </summary>
	internal static unsafe PlaneCursor* ReadPlaneCursorPointer(NativeInterop.NativeRecord87* self)
	{
		return (PlaneCursor*)(*(long*)self);
	}

	internal static unsafe NativeInterop.NativeRecord58* IdentityPlaneManagerRecord(NativeInterop.NativeRecord58* arg)
	{
		return arg;
	}

	/// <summary>
	/// Reads the leading 8 bytes that IsSelectMethodSet tests, typed as the select method
	/// interface. A zero record yields null.
	/// </summary>
	internal static unsafe IMeshTrimToPlaneManager.IEditableSelectMethod* ReadSelectMethodFromRecord(NativeInterop.NativeRecord57* self)
	{
		return (IMeshTrimToPlaneManager.IEditableSelectMethod*)(*(long*)self);
	}

	internal static unsafe NativeInterop.NativeRecord87* IdentitySelectValue(NativeInterop.NativeRecord87* arg)
	{
		return arg;
	}

	/// <summary>
	/// True when the select value element's first 8 bytes are zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSelectValueNull(NativeInterop.NativeRecord87* left, void* unused)
	{
		return *(long*)left == 0L;
	}

	/// <summary>
	/// Exchanges two plane options handle pointers. Only the values move.
	/// </summary>
	internal static unsafe void SwapPlaneOptionsHandles(ManagedUI.Interop.PlaneOptionsHandle** left, ManagedUI.Interop.PlaneOptionsHandle** right)
	{
		ManagedUI.Interop.PlaneOptionsHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe void SwapPlaneSelectionHandles(ManagedUI.Interop.PlaneSelectionHandle** left, ManagedUI.Interop.PlaneSelectionHandle** right)
	{
		ManagedUI.Interop.PlaneSelectionHandle* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Swaps two native value set pointers, and neither set is released.
	/// </summary>
	internal static unsafe void SwapNativeValueSetHandles(ManagedUI.Interop.NativeValueSet** left, ManagedUI.Interop.NativeValueSet** right)
	{
		ManagedUI.Interop.NativeValueSet* temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe void SwapSelectMethodHandles(IMeshTrimToPlaneManager.IEditableSelectMethod** left, IMeshTrimToPlaneManager.IEditableSelectMethod** right)
	{
		IMeshTrimToPlaneManager.IEditableSelectMethod* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Swaps two plane manager pointers through a temporary.
	/// </summary>
	internal static unsafe void SwapPlaneManagerHandles(IMeshTrimToPlaneManager** left, IMeshTrimToPlaneManager** right)
	{
		IMeshTrimToPlaneManager* temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Stores the select method address in the BeaconKey's first 8 bytes and returns the holder.
	/// The old value is not released.
	/// </summary>
	internal static unsafe NativeInterop.BeaconKey* StoreSelectMethodPointer(NativeInterop.BeaconKey* self, IMeshTrimToPlaneManager.IEditableSelectMethod* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same store for the plane manager pointer.
	/// </summary>
	internal static unsafe NativeInterop.CedarSeal* StorePlaneManagerPointer(NativeInterop.CedarSeal* self, IMeshTrimToPlaneManager* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	/// <summary>
	/// Same read as ReadPlaneCursorPointer, but from a Slot035 holder.
	/// </summary>
	internal static unsafe PlaneCursor* ReadPlaneCursorFromSlot(NativeInterop.Slot035* self)
	{
		return (PlaneCursor*)(*(long*)self);
	}

	/// <summary>
	/// True when the record's first 8 bytes are nonzero. ReadSelectMethodFromRecord returns null in
	/// exactly the case where this returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSelectMethodSet(NativeInterop.NativeRecord57* self)
	{
		return *(long*)self != 0L;
	}
}
