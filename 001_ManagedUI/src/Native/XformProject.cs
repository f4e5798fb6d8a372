namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform project manager.</summary>
	public unsafe struct NativeRecord120 { public global::IXformProjectManager* Target; public void* Count; }

	/// <summary>The smart pointer to the project dialog's model observer.</summary>
	public unsafe struct Blob16N86 { public void* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetProjectManager(NativeInterop.NativeRecord120* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetProjectObserver(NativeInterop.Blob16N86* block) => NativeBlock.Reset(block);
}
