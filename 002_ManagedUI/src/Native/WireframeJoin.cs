namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe join manager.</summary>
	public unsafe struct NativeBlock16_70 { public global::IWireframeJoinManager* Target; public void* Count; }

	/// <summary>The smart pointer to the join dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16C { public ManagedUI.Interop.WireframeJoinObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the join dialog's model.</summary>
	public struct WireframeJoinObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetWireframeJoinManager(NativeLayouts.NativeBlock16_70* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetWireframeJoinObserver(NativeLayouts.OpaqueBlock16C* block, ManagedUI.Interop.WireframeJoinObserver* observer) => NativeBlock.Reset(block, observer);
}
