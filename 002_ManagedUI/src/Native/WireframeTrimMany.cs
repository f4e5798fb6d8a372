namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe trim many manager.</summary>
	public unsafe struct NativeBlock16_75 { public global::IWireframeTrimManyManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim many dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16H { public ManagedUI.Interop.TrimManyObserverTarget* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the trim many dialog's model.</summary>
	public struct TrimManyObserverTarget { }
}

internal partial class Module1
{
	internal static unsafe void ResetTrimManyManager(NativeLayouts.NativeBlock16_75* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetTrimManyObserver(NativeLayouts.OpaqueBlock16H* block, ManagedUI.Interop.TrimManyObserverTarget* observer) => NativeBlock.Reset(block, observer);
}
