namespace NativeLayouts
{
	/// <summary>The smart pointer to the surface-to-surface deviation analysis manager.</summary>
	public unsafe struct NativeBlock16_65 { public global::ISurfaceToSurfaceDeviationAnalysisManager* Target; public void* Count; }

	/// <summary>The smart pointer to the deviation dialog's model observer.</summary>
	public unsafe struct NativeBlock16_133 { public ManagedUI.Interop.SurfaceDeviationObserverImpl* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the deviation dialog's model.</summary>
	public struct SurfaceDeviationObserverImpl { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetSurfaceDeviationManager(NativeLayouts.NativeBlock16_65* block) => NativeBlock.Reset(block);

	internal static void ResetSurfaceDeviationObserver(NativeLayouts.NativeBlock16_133* block, ManagedUI.Interop.SurfaceDeviationObserverImpl* observer) => NativeBlock.Reset(block, observer);
}
