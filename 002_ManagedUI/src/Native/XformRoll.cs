namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform roll manager.</summary>
	public unsafe struct NativeBlock16_87 { public global::IXformRollManager* Target; public void* Count; }

	/// <summary>The smart pointer to the roll dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16T { public ManagedUI.Interop.NativeObserverCore* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the roll dialog's model.</summary>
	public struct NativeObserverCore { }
}

internal partial class Module1
{
	internal static unsafe void ResetXformRollManager(NativeLayouts.NativeBlock16_87* block) => NativeBlock.Reset(block);
}

internal static unsafe partial class NativeModule
{
	internal static void ResetObserver(NativeLayouts.OpaqueBlock16T* block, ManagedUI.Interop.NativeObserverCore* observer) => NativeBlock.Reset(block, observer);
}
