namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh trim to chains manager.</summary>
	public unsafe struct NativeRecord56 { public global::IMeshTrimToChainsManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to chains dialog's model observer.</summary>
	public unsafe struct Blob16N56 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetNativeModel(NativeInterop.NativeRecord56* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N56* block) => NativeBlock.Reset(block);
}
