namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform offset chains manager.</summary>
	public unsafe struct NativeRecord118 { public global::IXformOffsetChainsManager* Target; public void* Count; }

	/// <summary>The smart pointer to the offset chains dialog's model observer.</summary>
	public unsafe struct Blob16N84 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetNativeModel(NativeInterop.NativeRecord118* block) => NativeBlock.Reset(block);

	internal static void ResetNativeObserver(NativeInterop.Blob16N84* block) => NativeBlock.Reset(block);
}
