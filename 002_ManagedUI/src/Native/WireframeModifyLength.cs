namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe modify length manager.</summary>
	public unsafe struct NativeBlock16_71 { public global::IWireframeModifyLengthManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify length dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16D { public ManagedUI.Interop.NativeWireframeModifyLengthObserverCallbacks* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the modify length dialog's model.</summary>
	public struct NativeWireframeModifyLengthObserverCallbacks { }
}

internal partial class Module1
{
	internal static unsafe void ResetModifyLengthManager(NativeLayouts.NativeBlock16_71* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModifyLengthObserver(NativeLayouts.OpaqueBlock16D* block, ManagedUI.Interop.NativeWireframeModifyLengthObserverCallbacks* observer) => NativeBlock.Reset(block, observer);
}
