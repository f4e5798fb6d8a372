namespace NativeInterop
{
	/// <summary>The smart pointer to the file merge pattern manager.</summary>
	public unsafe struct NativeRecord28 { public global::IFileMergePatternManager* Target; public void* Count; }

	/// <summary>The smart pointer to the file merge pattern dialog's model observer.</summary>
	public unsafe struct Blob16N28 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetFileMergePatternModel(NativeInterop.NativeRecord28* block) => NativeBlock.Reset(block);

	internal static void ResetFileMergePatternObserver(NativeInterop.Blob16N28* block) => NativeBlock.Reset(block);
}
