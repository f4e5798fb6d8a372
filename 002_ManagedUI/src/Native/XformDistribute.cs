namespace NativeLayouts
{
	/// <summary>The smart pointer to the distribute dialog's editable distribution method.</summary>
	public unsafe struct NativeBlock16_79 { public global::IXformDistributeManager.IEditableDistributionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the distribution method's observer.</summary>
	public unsafe struct OpaqueBlock16L { public ManagedUI.Interop.DistributionObserverNative* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the distribute dialog's distribution method.</summary>
	public struct DistributionObserverNative { }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetDistributionMethod(NativeLayouts.NativeBlock16_79* block) => NativeBlock.Reset(block);

	internal static void ResetDistributionObserver(NativeLayouts.OpaqueBlock16L* block, ManagedUI.Interop.DistributionObserverNative* observer) => NativeBlock.Reset(block, observer);
}
