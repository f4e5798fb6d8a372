namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform dynamic manager.</summary>
	public unsafe struct NativeBlock16_81 { public global::IXformDynamicManager* Target; public void* Count; }

	/// <summary>The smart pointer to the dynamic dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16N { public ManagedUI.Interop.NativeObserverTable* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the dynamic dialog's model.</summary>
	public struct NativeObserverTable { }
}

internal partial class Module1
{
	internal static unsafe void ResetXformDynamicManager(NativeLayouts.NativeBlock16_81* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetXformDynamicObserver(NativeLayouts.OpaqueBlock16N* block, ManagedUI.Interop.NativeObserverTable* observer) => NativeBlock.Reset(block, observer);
}
