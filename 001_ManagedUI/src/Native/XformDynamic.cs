namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform dynamic manager.</summary>
	public unsafe struct NativeRecord116 { public global::IXformDynamicManager* Target; public void* Count; }

	/// <summary>The smart pointer to the dynamic dialog's model observer.</summary>
	public unsafe struct Blob16N82 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetNativeModel(NativeInterop.NativeRecord116* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N82* block) => NativeBlock.Reset(block);
}
