namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe divide manager.</summary>
	public unsafe struct NativeBlock16_67 { public global::IWireframeDivideManager* Target; public void* Count; }

	/// <summary>The smart pointer to the divide dialog's model observer.</summary>
	public unsafe struct NativeBlock16_135 { public ManagedUI.Interop.NativeWireframeDivideObserverCallbacks* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the divide dialog's model.</summary>
	public struct NativeWireframeDivideObserverCallbacks { }
}

internal partial class Module1
{
	internal static unsafe void ResetWireframeDivideManager(NativeLayouts.NativeBlock16_67* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetWireframeDivideObserver(NativeLayouts.NativeBlock16_135* block, ManagedUI.Interop.NativeWireframeDivideObserverCallbacks* observer) => NativeBlock.Reset(block, observer);
}
