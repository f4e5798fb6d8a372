namespace NativeInterop
{
	/// <summary>The smart pointer to the auto cursor along relative position manager.</summary>
	public unsafe struct NativeRecord16 { public global::IAutoCursorAlongRelativePositionManager* Target; public void* Count; }

	/// <summary>The smart pointer to the auto cursor dialog's model observer.</summary>
	public unsafe struct Blob16N24 { public void* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetAutoCursorManager(NativeInterop.NativeRecord16* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetAutoCursorObserver(NativeInterop.Blob16N24* block) => NativeBlock.Reset(block);
}
