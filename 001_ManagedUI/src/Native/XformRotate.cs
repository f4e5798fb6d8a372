namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform rotate manager.</summary>
	public unsafe struct NativeRecord123 { public global::IXformRotateManager* Target; public void* Count; }

	/// <summary>The smart pointer to the rotate dialog's model observer.</summary>
	public unsafe struct Blob16N89 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetXformRotateManager(NativeInterop.NativeRecord123* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N89* block) => NativeBlock.Reset(block);
}
