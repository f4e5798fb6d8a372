/*
 * Gives managed code typed access to native memory for several surface and wireframe feature
 * managers by reinterpreting raw addresses; none of it allocates native memory or reads past the
 * first eight bytes of any block. Most features get the same set of helpers: a cast from a proxy
 * to a block, a read of the manager address kept in a holder's first eight bytes, a GCHandle slot
 * tying a managed view model to native memory, swaps and assignments of eight-byte pointer slots,
 * identity helpers, and a PlacementNew that returns the address it is given. The methods share no
 * state; everything lives in caller-owned memory reached through the pointer arguments. A handle
 * slot goes through Alloc, then any number of Get calls, then Free; Free zeroes the slot, so later
 * Get or Free calls on it throw. TrimMany has only its cast, while ModifyVector carries a second
 * manager and handle family for its editable line direction method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ManagedUI.Interop;
using MCCoreBase.Interop;

internal partial class Module1
{
	/// <summary>
	/// Returns s unchanged and never reads _Al, so (p, q) yields p even when q is null or points
	/// elsewhere.
	/// </summary>
	internal static unsafe NativeLayouts.AllocatorBlock* PassThroughAllocatorPointer(NativeLayouts.AllocatorBlock* s, NativeLayouts.AllocatorBlock* _Al)
	{
		return s;
	}

	/// <summary>
	/// Hands back the iterator block's address as an untyped pointer; nothing is read or copied, so
	/// the result aliases _It exactly.
	/// </summary>
	internal static unsafe void* ToVoidPointer(NativeLayouts.IteratorBlock* _It)
	{
		return _It;
	}

	/// <summary>
	/// Identity helper: _Arg is returned without being dereferenced, so a null or dangling pointer
	/// passes through unchecked.
	/// </summary>
	internal static unsafe NativeLayouts.IteratorBlock* PassThroughIteratorPointer(NativeLayouts.IteratorBlock* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same identity rule one level deeper: the address of the node-pointer slot is returned, not
	/// the node pointer stored in it.
	/// </summary>
	internal static unsafe NativeLayouts.NodeBlock** PassThroughNodePointerPointer(NativeLayouts.NodeBlock** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Each ReturnLeft helper returns its first argument and never reads other; calling with (a, b)
	/// gives a, even if b is null or aliases a.
	/// </summary>
	[SpecialName]
	internal static unsafe LocalScope2.Frame.Entry* ReturnLeftLocalScope2EntryPointer(LocalScope2.Frame.Entry* s, LocalScope2.Frame.Entry* other)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe LocalScope3.Frame.Entry* ReturnLeftLocalScope3EntryPointer(LocalScope3.Frame.Entry* s, LocalScope3.Frame.Entry* other)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe LocalScope7.Frame.Entry* ReturnLeftLocalScope7EntryPointer(LocalScope7.Frame.Entry* s, LocalScope7.Frame.Entry* other)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe LocalScope4.Frame.Entry* ReturnLeftLocalScope4EntryPointer(LocalScope4.Frame.Entry* s, LocalScope4.Frame.Entry* other)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe LocalScope5.Frame.Entry* ReturnLeftLocalScope5EntryPointer(LocalScope5.Frame.Entry* s, LocalScope5.Frame.Entry* other)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe LocalScope6.Frame.Entry* ReturnLeftLocalScope6EntryPointer(LocalScope6.Frame.Entry* s, LocalScope6.Frame.Entry* other)
	{
		return s;
	}

	/// <summary>
	/// Same left-only result as the other LocalScope entry helpers; neither pointer is
	/// dereferenced, so validity is the caller's concern.
	/// </summary>
	[SpecialName]
	internal static unsafe LocalScope1.Frame.Entry* ReturnLeftLocalScope1EntryPointer(LocalScope1.Frame.Entry* s, LocalScope1.Frame.Entry* other)
	{
		return s;
	}

	/// <summary>
	/// Reinterprets the proxy address as a NativeBlock16_63 pointer; the numeric address stays the
	/// same and no bytes are read, so the layout at the proxy must match the block.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_63* CastSurfaceNormalOrientProxyPointer(ISurfaceNormalOrientManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_63*)(void*)s;
	}

	/// <summary>
	/// Reads the holder's first eight bytes as an address and returns it typed as the manager
	/// interface. A stored zero comes back as a null manager pointer, and s itself must point at
	/// readable memory.
	/// </summary>
	internal static unsafe ISurfaceNormalOrientManager* ReadSurfaceNormalOrientManagerPointer(NativeLayouts.OrientManagerHolder* s)
	{
		return (ISurfaceNormalOrientManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Turns the eight-byte value at s back into a GCHandle and casts its Target to
	/// NormalOrientBackedViewModel. A zero slot, whether never allocated or already freed, makes
	/// the handle conversion throw InvalidOperationException; a Target of another type throws
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NormalOrientBackedViewModel GetSurfaceNormalOrientTarget(OrientViewModelRoot* s)
	{
		return (NormalOrientBackedViewModel)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the handle first and zeroes the slot second; the value must still be intact when it is
	/// read for Free. Zeroing it afterwards makes a repeated Free or a later Get on this slot throw
	/// instead of acting on a released handle value. DebuggerStepThrough makes the debugger step
	/// over this body.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSurfaceNormalOrientHandle(OrientViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Allocates a normal, non-pinned GCHandle for t, writes its value into the first eight bytes
	/// at s, and returns s for chaining. The handle keeps t reachable until the matching Free. Any
	/// value already in the slot is overwritten without being freed, so an older handle must be
	/// released first. A null t is accepted, and Get then returns null.
	/// </summary>
	internal unsafe static OrientViewModelRoot* AllocSurfaceNormalOrientHandle(OrientViewModelRoot* s, NormalOrientBackedViewModel t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	/// <summary>
	/// Identity helper; the block address is returned without being read.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_63* PassThroughSurfaceNormalOrientSmartPointer(NativeLayouts.NativeBlock16_63* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapSurfaceNormalOrientManagers(ISurfaceNormalOrientManager** _Left, ISurfaceNormalOrientManager** _Right)
	{
		// Exchanges the two eight-byte slots through a temporary. If _Left holds A and _Right
		// holds B, afterwards _Left holds B and _Right holds A; passing the same slot twice leaves
		// it unchanged. Only the addresses move, and the managers themselves are not touched.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes _Ptr_'s address into the pair's first eight bytes and returns s. The previous address
	/// there is overwritten with no release, and a null _Ptr_ stores zero.
	/// </summary>
	internal static unsafe NativeLayouts.OrientManagerPair* AssignSurfaceNormalOrientManager(NativeLayouts.OrientManagerPair* s, ISurfaceNormalOrientManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// The body is empty, so the block at s comes back exactly as it was passed in.
	/// </summary>
	internal static unsafe void ResetSurfaceNormalOrientManagerIterator(NativeLayouts.TwentyFourByteBlock39* s)
	{
	}

	internal static unsafe ISurfaceNormalOrientManager** PassThroughSurfaceNormalOrientManagerPointer(ISurfaceNormalOrientManager** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same slot exchange as SwapSurfaceNormalOrientManagers, applied to observer pointers; the
	/// observers are neither copied nor notified.
	/// </summary>
	internal static unsafe void SwapSurfaceNormalOrientObservers(SurfaceNormalOrientObserverImpl** _Left, SurfaceNormalOrientObserverImpl** _Right)
	{
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Observer counterpart of AssignSurfaceNormalOrientManager: the pair's first eight bytes take
	/// the observer address, and the old value is simply overwritten.
	/// </summary>
	internal static unsafe NativeLayouts.OrientObserverPair* AssignSurfaceNormalOrientObserver(NativeLayouts.OrientObserverPair* s, SurfaceNormalOrientObserverImpl* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Empty body; the observer block is left unchanged.
	/// </summary>
	internal static unsafe void ResetSurfaceNormalOrientObserverIterator(NativeLayouts.OrientObserverBlock* s)
	{
	}

	internal static unsafe SurfaceNormalOrientObserverImpl** PassThroughSurfaceNormalOrientObserverPointer(SurfaceNormalOrientObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Where as the placement result. size and tag are never read and nothing is allocated
	/// or zeroed, so the caller must already own at least size bytes there. The tag type only
	/// selects this overload for the orient feature.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, OrientPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Same address reinterpretation as the orient proxy cast, here targeting NativeBlock16_64.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_64* CastSurfaceNormalSetProxyPointer(ISurfaceNormalSetManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_64*)(void*)s;
	}

	/// <summary>
	/// Reads the set manager's address from the holder's first eight bytes; a holder storing zero
	/// yields null.
	/// </summary>
	internal static unsafe ISurfaceNormalSetManager* ReadSurfaceNormalSetManagerPointer(NativeLayouts.SetManagerHolder* s)
	{
		return (ISurfaceNormalSetManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Resolves the set view model from the stored handle value. A zero slot throws
	/// InvalidOperationException, and a Target that is not a NativeBackedViewModel throws
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeBackedViewModel GetSurfaceNormalSetTarget(SetViewModelRoot* s)
	{
		return (NativeBackedViewModel)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Release happens before zeroing, so the slot reads as empty afterwards and a second Free
	/// throws rather than releasing the same value twice.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSurfaceNormalSetHandle(SetViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a new handle for t and returns s. It pairs with FreeSurfaceNormalSetHandle; calling
	/// it on a slot that still holds a live handle loses that handle's value.
	/// </summary>
	internal unsafe static SetViewModelRoot* AllocSurfaceNormalSetHandle(SetViewModelRoot* s, NativeBackedViewModel t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_64* PassThroughSurfaceNormalSetSmartPointer(NativeLayouts.NativeBlock16_64* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapSurfaceNormalSetManagers(ISurfaceNormalSetManager** _Left, ISurfaceNormalSetManager** _Right)
	{
		// Exchanges the set manager addresses: slots holding (A, B) become (B, A).
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Overwrites the pair's first eight bytes with the manager address; no reference counting or
	/// release happens here.
	/// </summary>
	internal static unsafe NativeLayouts.SetManagerPair* AssignSurfaceNormalSetManager(NativeLayouts.SetManagerPair* s, ISurfaceNormalSetManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Empty body; the block is not modified.
	/// </summary>
	internal static unsafe void ResetSurfaceNormalSetManagerIterator(NativeLayouts.TwentyFourByteBlock40* s)
	{
	}

	internal static unsafe ISurfaceNormalSetManager** PassThroughSurfaceNormalSetManagerPointer(ISurfaceNormalSetManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapSurfaceNormalSetObservers(SurfaceNormalSetObserverImpl** _Left, SurfaceNormalSetObserverImpl** _Right)
	{
		// Swaps observer addresses only; neither observer object is accessed.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the observer address in the pair's first eight bytes and returns s for chaining.
	/// </summary>
	internal static unsafe NativeLayouts.SetObserverPair* AssignSurfaceNormalSetObserver(NativeLayouts.SetObserverPair* s, SurfaceNormalSetObserverImpl* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetSurfaceNormalSetObserverIterator(NativeLayouts.SetObserverBlock* s)
	{
	}

	internal static unsafe SurfaceNormalSetObserverImpl** PassThroughSurfaceNormalSetObserverPointer(SurfaceNormalSetObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Set-feature overload of PlacementNew: it returns _Where untouched and ignores size and tag.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SetPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the deviation proxy as NativeBlock16_65 with the address unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_65* CastDeviationAnalysisProxyPointer(ISurfaceToSurfaceDeviationAnalysisManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_65*)(void*)s;
	}

	internal static unsafe ISurfaceToSurfaceDeviationAnalysisManager* ReadDeviationAnalysisManagerPointer(NativeLayouts.DeviationManagerHolder* s)
	{
		// Reads the manager address stored at the start of the holder; zero there becomes a null
		// interface pointer.
		return (ISurfaceToSurfaceDeviationAnalysisManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Resolves the DeviationBackedViewModel from the handle value in the slot, with the same
	/// throwing rules on a zero slot or a mismatched Target type.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static DeviationBackedViewModel GetDeviationAnalysisTarget(DeviationViewModelRoot* s)
	{
		return (DeviationBackedViewModel)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot; reversing the order would free a zero value and
	/// throw instead.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDeviationAnalysisHandle(DeviationViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a fresh handle for t; the slot must not hold a live handle, because the old value is
	/// overwritten without Free.
	/// </summary>
	internal unsafe static DeviationViewModelRoot* AllocDeviationAnalysisHandle(DeviationViewModelRoot* s, DeviationBackedViewModel t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_65* PassThroughDeviationAnalysisSmartPointer(NativeLayouts.NativeBlock16_65* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapDeviationAnalysisManagers(ISurfaceToSurfaceDeviationAnalysisManager** _Left, ISurfaceToSurfaceDeviationAnalysisManager** _Right)
	{
		// Exchanges the two manager addresses through a temporary, so a self-swap is harmless.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes the manager address into the pair and returns s; the old address is dropped without
	/// release.
	/// </summary>
	internal static unsafe NativeLayouts.DeviationManagerPair* AssignDeviationAnalysisManager(NativeLayouts.DeviationManagerPair* s, ISurfaceToSurfaceDeviationAnalysisManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetDeviationAnalysisManagerIterator(NativeLayouts.TwentyFourByteBlock41* s)
	{
	}

	internal static unsafe ISurfaceToSurfaceDeviationAnalysisManager** PassThroughDeviationAnalysisManagerPointer(ISurfaceToSurfaceDeviationAnalysisManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapDeviationAnalysisObservers(SurfaceDeviationObserverImpl** _Left, SurfaceDeviationObserverImpl** _Right)
	{
		// Swaps deviation observer addresses; the objects stay where they are.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the observer address at offset zero of the pair.
	/// </summary>
	internal static unsafe NativeLayouts.DeviationObserverPair* AssignDeviationAnalysisObserver(NativeLayouts.DeviationObserverPair* s, SurfaceDeviationObserverImpl* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetDeviationAnalysisObserverIterator(NativeLayouts.DeviationObserverBlock* s)
	{
	}

	internal static unsafe SurfaceDeviationObserverImpl** PassThroughDeviationAnalysisObserverPointer(SurfaceDeviationObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Deviation overload: returns _Where, allocating nothing.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, DeviationPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the break proxy as NativeBlock16_66 without reading it.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_66* CastWireframeBreakProxyPointer(IWireframeBreakManyPiecesManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_66*)(void*)s;
	}

	/// <summary>
	/// Returns the break manager address kept in the holder's first eight bytes.
	/// </summary>
	internal static unsafe IWireframeBreakManyPiecesManager* ReadWireframeBreakManagerPointer(NativeLayouts.BreakManagerHolder* s)
	{
		return (IWireframeBreakManyPiecesManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Returns the handle Target as ObservableModel; a zero slot throws InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ObservableModel GetWireframeBreakTarget(BreakModelRoot* s)
	{
		return (ObservableModel)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Release, then zero: the zeroed slot is what lets a repeated Free or Get fail with an
	/// exception instead of acting on a freed handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWireframeBreakHandle(BreakModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Allocates a handle keeping t reachable until FreeWireframeBreakHandle runs on this slot.
	/// </summary>
	internal unsafe static BreakModelRoot* AllocWireframeBreakHandle(BreakModelRoot* s, ObservableModel t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_66* PassThroughWireframeBreakSmartPointer(NativeLayouts.NativeBlock16_66* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapWireframeBreakManagers(IWireframeBreakManyPiecesManager** _Left, IWireframeBreakManyPiecesManager** _Right)
	{
		// Pointer-slot exchange: (A, B) becomes (B, A).
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Overwrites the pair's first eight bytes with the manager address.
	/// </summary>
	internal static unsafe NativeLayouts.BreakManagerPair* AssignWireframeBreakManager(NativeLayouts.BreakManagerPair* s, IWireframeBreakManyPiecesManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetWireframeBreakManagerIterator(NativeLayouts.TwentyFourByteBlock42* s)
	{
	}

	internal static unsafe IWireframeBreakManyPiecesManager** PassThroughWireframeBreakManagerPointer(IWireframeBreakManyPiecesManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapWireframeBreakObservers(ManagedUI.Interop.NativeModelObserver2** _Left, ManagedUI.Interop.NativeModelObserver2** _Right)
	{
		// Swaps the NativeModelObserver2 addresses held in the two slots.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the NativeModelObserver2 address in the pair; a null pointer stores zero.
	/// </summary>
	internal static unsafe NativeLayouts.BreakObserverPair* AssignWireframeBreakObserver(NativeLayouts.BreakObserverPair* s, ManagedUI.Interop.NativeModelObserver2* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetWireframeBreakObserverIterator(NativeLayouts.BreakObserverBlock* s)
	{
	}

	internal static unsafe ManagedUI.Interop.NativeModelObserver2** PassThroughWireframeBreakObserverPointer(ManagedUI.Interop.NativeModelObserver2** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Break overload of PlacementNew; size and tag have no effect.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, BreakPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the file merge proxy as NativeBlock16_21 at the same address.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_21* CastFileMergeProxyPointer(IFileMergePatternManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_21*)(void*)s;
	}

	/// <summary>
	/// Reads the file merge manager address from the holder's first eight bytes.
	/// </summary>
	internal static unsafe IFileMergePatternManager* ReadFileMergePatternManagerPointer(NativeLayouts.FileMergeManagerHolder* s)
	{
		return (IFileMergePatternManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the handle Target to ViewModelBase, so any derived view model is accepted; a zero slot
	/// throws.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ViewModelBase GetFileMergePatternTarget(FileMergeViewModelRoot* s)
	{
		return (ViewModelBase)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the handle, then zeroes the slot, leaving it marked empty for later calls.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeFileMergePatternHandle(FileMergeViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a new handle for t; a previous live handle in the slot is overwritten, not freed.
	/// </summary>
	internal unsafe static FileMergeViewModelRoot* AllocFileMergePatternHandle(FileMergeViewModelRoot* s, ViewModelBase t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_21* PassThroughFileMergePatternSmartPointer(NativeLayouts.NativeBlock16_21* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapFileMergePatternManagers(IFileMergePatternManager** _Left, IFileMergePatternManager** _Right)
	{
		// Exchanges the two file merge manager addresses.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Assigns the manager address into the pair and returns s.
	/// </summary>
	internal static unsafe NativeLayouts.FileMergeManagerPair* AssignFileMergePatternManager(NativeLayouts.FileMergeManagerPair* s, IFileMergePatternManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Empty body; the block is left as passed.
	/// </summary>
	internal static unsafe void ResetFileMergePatternManagerIterator(NativeLayouts.TwentyFourByteBlock06* s)
	{
	}

	internal static unsafe IFileMergePatternManager** PassThroughFileMergePatternManagerPointer(IFileMergePatternManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapFileMergePatternObservers(FileMergeObserverImpl** _Left, FileMergeObserverImpl** _Right)
	{
		// Exchanges the two observer addresses without touching the observers.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the observer address in the pair's first eight bytes.
	/// </summary>
	internal static unsafe NativeLayouts.FileMergeObserverPair* AssignFileMergePatternObserver(NativeLayouts.FileMergeObserverPair* s, FileMergeObserverImpl* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetFileMergePatternObserverIterator(NativeLayouts.FileMergeObserverBlock* s)
	{
	}

	internal static unsafe FileMergeObserverImpl** PassThroughFileMergePatternObserverPointer(FileMergeObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// File merge overload of PlacementNew: returns _Where and ignores size and tag.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, FileMergePlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the paste-modify proxy as NativeBlock16_57.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_57* CastPasteModifyProxyPointer(IPasteModifyManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_57*)(void*)s;
	}

	/// <summary>
	/// Reads the paste-modify manager address stored at the start of the holder.
	/// </summary>
	internal static unsafe IPasteModifyManager* ReadPasteModifyManagerPointer(NativeLayouts.PasteModifyManagerHolder* s)
	{
		return (IPasteModifyManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the handle Target to NativeModelViewModelBase2; a zero slot throws
	/// InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeModelViewModelBase2 GetPasteModifyTarget(PasteModifyViewModelRoot* s)
	{
		return (NativeModelViewModelBase2)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Free comes before zeroing, so the handle value is still intact when it is released.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreePasteModifyHandle(PasteModifyViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Allocates a handle for t; it stays valid until FreePasteModifyHandle is called on this slot.
	/// </summary>
	internal unsafe static PasteModifyViewModelRoot* AllocPasteModifyHandle(PasteModifyViewModelRoot* s, NativeModelViewModelBase2 t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_57* PassThroughPasteModifySmartPointer(NativeLayouts.NativeBlock16_57* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapPasteModifyManagers(IPasteModifyManager** _Left, IPasteModifyManager** _Right)
	{
		// Swaps the manager addresses, so (A, B) becomes (B, A).
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes the manager address into the pair; the old value is lost without release.
	/// </summary>
	internal static unsafe NativeLayouts.PasteModifyManagerPair* AssignPasteModifyManager(NativeLayouts.PasteModifyManagerPair* s, IPasteModifyManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetPasteModifyManagerIterator(NativeLayouts.TwentyFourByteBlock38* s)
	{
	}

	internal static unsafe IPasteModifyManager** PassThroughPasteModifyManagerPointer(IPasteModifyManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapPasteModifyObservers(NativeObserverCallbacks** _Left, NativeObserverCallbacks** _Right)
	{
		// Exchanges the NativeObserverCallbacks addresses held in the two slots.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the callbacks address in the pair and returns s.
	/// </summary>
	internal static unsafe NativeLayouts.PasteModifyObserverPair* AssignPasteModifyObserver(NativeLayouts.PasteModifyObserverPair* s, NativeObserverCallbacks* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetPasteModifyObserverIterator(NativeLayouts.PasteModifyObserverBlock* s)
	{
	}

	internal static unsafe NativeObserverCallbacks** PassThroughPasteModifyObserverPointer(NativeObserverCallbacks** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Paste-modify overload; nothing is allocated at _Where.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, PasteModifyPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the divide proxy as NativeBlock16_67.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_67* CastWireframeDivideProxyPointer(IWireframeDivideManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_67*)(void*)s;
	}

	/// <summary>
	/// Returns the divide manager address held in the holder's first eight bytes; a stored zero
	/// gives null.
	/// </summary>
	internal static unsafe IWireframeDivideManager* ReadWireframeDivideManagerPointer(NativeLayouts.DivideManagerHolder* s)
	{
		return (IWireframeDivideManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the handle Target to NativeWireframeViewModelBase, with the same throwing rules as the
	/// other Get helpers.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeWireframeViewModelBase GetWireframeDivideTarget(DivideViewModelRoot* s)
	{
		return (NativeWireframeViewModelBase)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Releases, then zeroes, so the slot reads as empty afterwards.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWireframeDivideHandle(DivideViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a handle for t that keeps it alive until the matching Free.
	/// </summary>
	internal unsafe static DivideViewModelRoot* AllocWireframeDivideHandle(DivideViewModelRoot* s, NativeWireframeViewModelBase t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_67* PassThroughWireframeDivideSmartPointer(NativeLayouts.NativeBlock16_67* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapWireframeDivideManagers(IWireframeDivideManager** _Left, IWireframeDivideManager** _Right)
	{
		// Exchanges the divide manager addresses through a temporary.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Assigns the manager address into the pair's first eight bytes.
	/// </summary>
	internal static unsafe NativeLayouts.DivideManagerPair* AssignWireframeDivideManager(NativeLayouts.DivideManagerPair* s, IWireframeDivideManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetWireframeDivideManagerIterator(NativeLayouts.TwentyFourByteBlock43* s)
	{
	}

	internal static unsafe IWireframeDivideManager** PassThroughWireframeDivideManagerPointer(IWireframeDivideManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapWireframeDivideObservers(NativeWireframeDivideObserverCallbacks** _Left, NativeWireframeDivideObserverCallbacks** _Right)
	{
		// Swaps the divide observer callback addresses only.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the divide observer callbacks address in the pair.
	/// </summary>
	internal static unsafe NativeLayouts.DivideObserverPair* AssignWireframeDivideObserver(NativeLayouts.DivideObserverPair* s, NativeWireframeDivideObserverCallbacks* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetWireframeDivideObserverIterator(NativeLayouts.DivideObserverBlock* s)
	{
	}

	internal static unsafe NativeWireframeDivideObserverCallbacks** PassThroughWireframeDivideObserverPointer(NativeWireframeDivideObserverCallbacks** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Divide overload of PlacementNew: returns _Where untouched.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, DividePlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the modify-length proxy as NativeBlock16_71.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_71* CastModifyLengthProxyPointer(IWireframeModifyLengthManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_71*)(void*)s;
	}

	/// <summary>
	/// Reads the modify-length manager address from the holder's first eight bytes.
	/// </summary>
	internal static unsafe IWireframeModifyLengthManager* ReadModifyLengthManagerPointer(NativeLayouts.ModifyLengthManagerHolder* s)
	{
		return (IWireframeModifyLengthManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the handle Target to NativeViewModelBase2; a zero slot throws
	/// InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeViewModelBase2 GetModifyLengthTarget(ModifyLengthViewModelRoot* s)
	{
		return (NativeViewModelBase2)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, in that order.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeModifyLengthHandle(ModifyLengthViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a new handle for t; free any earlier handle in this slot first, because it is
	/// overwritten.
	/// </summary>
	internal unsafe static ModifyLengthViewModelRoot* AllocModifyLengthHandle(ModifyLengthViewModelRoot* s, NativeViewModelBase2 t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_71* PassThroughModifyLengthSmartPointer(NativeLayouts.NativeBlock16_71* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapModifyLengthManagers(IWireframeModifyLengthManager** _Left, IWireframeModifyLengthManager** _Right)
	{
		// Exchanges the modify-length manager addresses.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes the manager address into the pair and returns s.
	/// </summary>
	internal static unsafe NativeLayouts.ModifyLengthManagerPair* AssignModifyLengthManager(NativeLayouts.ModifyLengthManagerPair* s, IWireframeModifyLengthManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetModifyLengthManagerIterator(NativeLayouts.TwentyFourByteBlock47* s)
	{
	}

	internal static unsafe IWireframeModifyLengthManager** PassThroughModifyLengthManagerPointer(IWireframeModifyLengthManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapModifyLengthObservers(NativeWireframeModifyLengthObserverCallbacks** _Left, NativeWireframeModifyLengthObserverCallbacks** _Right)
	{
		// Swaps the modify-length observer callback addresses.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the observer callbacks address at offset zero of the pair.
	/// </summary>
	internal static unsafe NativeLayouts.ModifyLengthObserverPair* AssignModifyLengthObserver(NativeLayouts.ModifyLengthObserverPair* s, NativeWireframeModifyLengthObserverCallbacks* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetModifyLengthObserverIterator(NativeLayouts.ModifyLengthObserverBlock* s)
	{
	}

	internal static unsafe NativeWireframeModifyLengthObserverCallbacks** PassThroughModifyLengthObserverPointer(NativeWireframeModifyLengthObserverCallbacks** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Modify-length overload; size and tag are never read.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ModifyLengthPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the modify-vector proxy as NativeBlock16_73.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_73* CastModifyVectorProxyPointer(IWireframeModifyVectorManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_73*)(void*)s;
	}

	internal static unsafe IWireframeModifyVectorManager* ReadModifyVectorManagerPointer(NativeLayouts.ModifyVectorManagerHolder* s)
	{
		// Reads the modify-vector manager address from its holder's first eight bytes.
		return (IWireframeModifyVectorManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// The nested editable line direction method has its own holder, read the same way: its first
	/// eight bytes are returned as the method interface pointer.
	/// </summary>
	internal static unsafe IWireframeModifyVectorManager.IEditableLineDirectionMethod* ReadEditableLineDirectionMethodPointer(NativeLayouts.LineDirectionMethodHolder* s)
	{
		return (IWireframeModifyVectorManager.IEditableLineDirectionMethod*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the modify-vector handle Target to NativeVectorViewModelBase; this slot is separate
	/// from the line direction slot.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeVectorViewModelBase GetModifyVectorTarget(ModifyVectorViewModelRoot* s)
	{
		return (NativeVectorViewModelBase)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees and zeroes only the modify-vector slot; the line direction handle needs its own Free.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeModifyVectorHandle(ModifyVectorViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Allocates the modify-vector handle for t and writes it into the slot at s.
	/// </summary>
	internal unsafe static ModifyVectorViewModelRoot* AllocModifyVectorHandle(ModifyVectorViewModelRoot* s, NativeVectorViewModelBase t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	/// <summary>
	/// Resolves the line direction view model as NativeViewModelBase3 from its own handle slot.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeViewModelBase3 GetEditableLineDirectionTarget(LineDirectionViewModelRoot* s)
	{
		return (NativeViewModelBase3)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the line direction handle and zeroes its slot, leaving the modify-vector handle
	/// untouched.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeEditableLineDirectionHandle(LineDirectionViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a handle for the line direction view model; it pairs with
	/// FreeEditableLineDirectionHandle.
	/// </summary>
	internal unsafe static LineDirectionViewModelRoot* AllocEditableLineDirectionHandle(LineDirectionViewModelRoot* s, NativeViewModelBase3 t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	/// <summary>
	/// Identity helper for the line direction block; it returns _Arg unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_72* PassThroughEditableLineDirectionMethodSmartPointer(NativeLayouts.NativeBlock16_72* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.NativeBlock16_73* PassThroughModifyVectorSmartPointer(NativeLayouts.NativeBlock16_73* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapEditableLineDirectionMethods(IWireframeModifyVectorManager.IEditableLineDirectionMethod** _Left, IWireframeModifyVectorManager.IEditableLineDirectionMethod** _Right)
	{
		// Swaps two line direction method addresses; the methods are not called.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	internal static unsafe void SwapModifyVectorManagers(IWireframeModifyVectorManager** _Left, IWireframeModifyVectorManager** _Right)
	{
		// Swaps two modify-vector manager addresses.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes the line direction method address into its pair and returns s.
	/// </summary>
	internal static unsafe NativeLayouts.LineDirectionMethodPair* AssignEditableLineDirectionMethod(NativeLayouts.LineDirectionMethodPair* s, IWireframeModifyVectorManager.IEditableLineDirectionMethod* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Writes the modify-vector manager address into its pair; this pair and the line direction
	/// pair are separate memory.
	/// </summary>
	internal static unsafe NativeLayouts.ModifyVectorManagerPair* AssignModifyVectorManager(NativeLayouts.ModifyVectorManagerPair* s, IWireframeModifyVectorManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Empty body; the line direction block is not changed.
	/// </summary>
	internal static unsafe void ResetEditableLineDirectionMethodIterator(NativeLayouts.TwentyFourByteBlock48* s)
	{
	}

	/// <summary>
	/// Empty body; the modify-vector block is not changed.
	/// </summary>
	internal static unsafe void ResetModifyVectorManagerIterator(NativeLayouts.TwentyFourByteBlock49* s)
	{
	}

	internal static unsafe IWireframeModifyVectorManager.IEditableLineDirectionMethod** PassThroughEditableLineDirectionMethodPointer(IWireframeModifyVectorManager.IEditableLineDirectionMethod** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IWireframeModifyVectorManager** PassThroughModifyVectorManagerPointer(IWireframeModifyVectorManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapModifyVectorObservers(NativeModelObserverState** _Left, NativeModelObserverState** _Right)
	{
		// Swaps NativeModelObserverState addresses, which belong to the modify-vector side.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	internal static unsafe void SwapEditableLineDirectionObservers(NativeVectorModelObserverState** _Left, NativeVectorModelObserverState** _Right)
	{
		// Swaps NativeVectorModelObserverState addresses, which belong to the line direction side.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the vector observer state address in its pair's first eight bytes.
	/// </summary>
	internal static unsafe NativeLayouts.VectorObserverStatePair* AssignEditableLineDirectionObserver(NativeLayouts.VectorObserverStatePair* s, NativeVectorModelObserverState* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	/// <summary>
	/// Stores the model observer state pointer, with the same overwrite rule as
	/// AssignEditableLineDirectionObserver.
	/// </summary>
	internal static unsafe NativeLayouts.ModelObserverStatePair* AssignModifyVectorObserver(NativeLayouts.ModelObserverStatePair* s, NativeModelObserverState* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		// Returning s lets the assignment be chained like the other Assign helpers.
		return s;
	}

	internal static unsafe void ResetEditableLineDirectionObserverIterator(NativeLayouts.VectorObserverStateBlock* s)
	{
	}

	internal static unsafe void ResetModifyVectorObserverIterator(NativeLayouts.ModelObserverStateBlock* s)
	{
	}

	internal static unsafe NativeModelObserverState** PassThroughModifyVectorObserverPointer(NativeModelObserverState** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeVectorModelObserverState** PassThroughEditableLineDirectionObserverPointer(NativeVectorModelObserverState** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Modify-vector overload of PlacementNew: returns _Where and allocates nothing.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ModifyVectorPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the spline refit proxy as NativeBlock16_74.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_74* CastSplineRefitProxyPointer(IWireframeSplineRefitManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_74*)(void*)s;
	}

	/// <summary>
	/// Reads the spline refit manager address from the holder; a stored zero yields null.
	/// </summary>
	internal static unsafe IWireframeSplineRefitManager* ReadSplineRefitManagerPointer(NativeLayouts.SplineRefitManagerHolder* s)
	{
		return (IWireframeSplineRefitManager*)(*(ulong*)(void*)s);
	}

	/// <summary>
	/// Casts the handle Target to NativeSplineViewModelBase; a zero slot throws
	/// InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NativeSplineViewModelBase GetSplineRefitTarget(SplineRefitViewModelRoot* s)
	{
		return (NativeSplineViewModelBase)((GCHandle)(IntPtr)(*(long*)(void*)s)).Target;
	}

	/// <summary>
	/// Frees the handle, then zeroes the slot so later calls see it as empty.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSplineRefitHandle(SplineRefitViewModelRoot* s)
	{
		((GCHandle)(IntPtr)(*(long*)(void*)s)).Free();
		*(ulong*)(void*)s = 0uL;
	}

	/// <summary>
	/// Stores a handle for t; it stays valid until FreeSplineRefitHandle is called on this slot.
	/// </summary>
	internal unsafe static SplineRefitViewModelRoot* AllocSplineRefitHandle(SplineRefitViewModelRoot* s, NativeSplineViewModelBase t)
	{
		*(long*)(void*)s = (long)(IntPtr)GCHandle.Alloc(t);
		return s;
	}

	internal static unsafe NativeLayouts.NativeBlock16_74* PassThroughSplineRefitSmartPointer(NativeLayouts.NativeBlock16_74* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapSplineRefitManagers(IWireframeSplineRefitManager** _Left, IWireframeSplineRefitManager** _Right)
	{
		// Exchanges the spline refit manager addresses: (A, B) becomes (B, A).
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Writes the manager address into the pair and returns s.
	/// </summary>
	internal static unsafe NativeLayouts.SplineRefitManagerPair* AssignSplineRefitManager(NativeLayouts.SplineRefitManagerPair* s, IWireframeSplineRefitManager* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetSplineRefitManagerIterator(NativeLayouts.TwentyFourByteBlock50* s)
	{
	}

	internal static unsafe IWireframeSplineRefitManager** PassThroughSplineRefitManagerPointer(IWireframeSplineRefitManager** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapSplineRefitObservers(SplineRefitObserverImpl** _Left, SplineRefitObserverImpl** _Right)
	{
		// Swaps the spline refit observer addresses only.
		ulong num = *(ulong*)(void*)_Left;
		*(ulong*)(void*)_Left = *(ulong*)(void*)_Right;
		*(ulong*)(void*)_Right = num;
	}

	/// <summary>
	/// Stores the observer address in the pair's first eight bytes.
	/// </summary>
	internal static unsafe NativeLayouts.SplineRefitObserverPair* AssignSplineRefitObserver(NativeLayouts.SplineRefitObserverPair* s, SplineRefitObserverImpl* _Ptr_)
	{
		*(ulong*)(void*)s = (ulong)_Ptr_;
		return s;
	}

	internal static unsafe void ResetSplineRefitObserverIterator(NativeLayouts.SplineRefitObserverBlock* s)
	{
	}

	internal static unsafe SplineRefitObserverImpl** PassThroughSplineRefitObserverPointer(SplineRefitObserverImpl** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Spline refit overload; it returns _Where unchanged.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, SplineRefitPlacement.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the trim-many proxy as NativeBlock16_75 with the address unchanged; no bytes
	/// are read.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock16_75* CastTrimManyProxyPointer(IWireframeTrimManyManagerProxy* s)
	{
		return (NativeLayouts.NativeBlock16_75*)(void*)s;
	}
}
