namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe spline refit manager.</summary>
	public unsafe struct NativeRecord109 { public global::IWireframeSplineRefitManager* Target; public void* Count; }

	/// <summary>The smart pointer to the spline refit dialog's model observer.</summary>
	public unsafe struct Blob16N75 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetSplineRefitPointer(NativeInterop.NativeRecord109* block) => NativeBlock.Reset(block);

	internal static void ResetSplineObserver(NativeInterop.Blob16N75* block) => NativeBlock.Reset(block);
}
