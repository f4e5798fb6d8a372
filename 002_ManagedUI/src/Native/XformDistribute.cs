namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform distribute manager.</summary>
	public unsafe struct NativeBlock16_80 { public global::IXformDistributeManager* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16M { public ManagedUI.Interop.XformDistributeModelObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable chaining method.</summary>
	public unsafe struct NativeBlock16_78 { public global::IXformDistributeManager.IEditableChainingMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable chaining method's observer.</summary>
	public unsafe struct OpaqueBlock16K { public ManagedUI.Interop.ChainingObserverNative* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable distribution method.</summary>
	public unsafe struct NativeBlock16_79 { public global::IXformDistributeManager.IEditableDistributionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable distribution method's observer.</summary>
	public unsafe struct OpaqueBlock16L { public ManagedUI.Interop.DistributionObserverNative* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the distribute dialog's model.</summary>
	public struct XformDistributeModelObserver { }

	/// <summary>The native observer of the editable chaining method.</summary>
	public struct ChainingObserverNative { }

	/// <summary>The native observer of the editable distribution method.</summary>
	public struct DistributionObserverNative { }
}

internal partial class Module1
{
	/// <summary>Releases the manager the block holds (the manager stays the host's); the handle's Dispose frees the block.</summary>
	internal static unsafe void ReleaseXformDistributeManager(NativeLayouts.NativeBlock16_80* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetXformDistributeObserver(NativeLayouts.OpaqueBlock16M* block, ManagedUI.Interop.XformDistributeModelObserver* observer) => NativeBlock.Reset(block, observer);
}

internal static unsafe partial class NativeModule
{
	internal static void ResetChainingMethod(NativeLayouts.NativeBlock16_78* block) => NativeBlock.Reset(block);

	internal static void ResetChainingObserver(NativeLayouts.OpaqueBlock16K* block, ManagedUI.Interop.ChainingObserverNative* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetDistributionMethod(NativeLayouts.NativeBlock16_79* block) => NativeBlock.Reset(block);

	internal static void ResetDistributionObserver(NativeLayouts.OpaqueBlock16L* block, ManagedUI.Interop.DistributionObserverNative* observer) => NativeBlock.Reset(block, observer);
}
