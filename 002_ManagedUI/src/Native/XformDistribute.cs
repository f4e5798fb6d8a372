namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform distribute manager.</summary>
	public unsafe struct NativeBlock16_80 { public global::IXformDistributeManager* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16M { public ManagedUI.Interop.XformDistributeModelObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the distribute dialog's model.</summary>
	public struct XformDistributeModelObserver { }
}

internal partial class Module1
{
	internal static unsafe void ReleaseXformDistributeManager(NativeLayouts.NativeBlock16_80* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetXformDistributeObserver(NativeLayouts.OpaqueBlock16M* block, ManagedUI.Interop.XformDistributeModelObserver* observer) => NativeBlock.Reset(block, observer);
}
