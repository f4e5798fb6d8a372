namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe trim many manager.</summary>
	public unsafe struct NativeRecord110 { public global::IWireframeTrimManyManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim many dialog's model observer.</summary>
	public unsafe struct Blob16N76 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetTrimManyManager(NativeInterop.NativeRecord110* block) => NativeBlock.Reset(block);

	internal static void ResetTrimManyObserver(NativeInterop.Blob16N76* block) => NativeBlock.Reset(block);
}
