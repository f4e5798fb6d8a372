namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform scale manager.</summary>
	public unsafe struct NativeRecord124 { public global::IXformScaleManager* Target; public void* Count; }

	/// <summary>The smart pointer to the scale dialog's model observer.</summary>
	public unsafe struct Blob16N90 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetScaleManager(NativeInterop.NativeRecord124* block) => NativeBlock.Reset(block);

	internal static void ResetScaleObserver(NativeInterop.Blob16N90* block) => NativeBlock.Reset(block);
}
