namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe spline refit manager.</summary>
	public unsafe struct NativeBlock16_74 { public global::IWireframeSplineRefitManager* Target; public void* Count; }

	/// <summary>The smart pointer to the spline refit dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16G { public ManagedUI.Interop.SplineRefitModelObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the spline refit dialog's model.</summary>
	public struct SplineRefitModelObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetSplineRefitManager(NativeLayouts.NativeBlock16_74* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSplineRefitObserver(NativeLayouts.OpaqueBlock16G* block, ManagedUI.Interop.SplineRefitModelObserver* observer) => NativeBlock.Reset(block, observer);
}
