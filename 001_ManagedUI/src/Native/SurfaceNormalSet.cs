namespace NativeInterop
{
	/// <summary>The smart pointer to the surface normal set manager.</summary>
	public unsafe struct NativeRecord96 { public global::ISurfaceNormalSetManager* Target; public void* Count; }

	/// <summary>The smart pointer to the set dialog's model observer.</summary>
	public unsafe struct Blob16N62 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetSurfaceNormalSetManager(NativeInterop.NativeRecord96* block) => NativeBlock.Reset(block);

	internal static void ResetSurfaceNormalSetObserver(NativeInterop.Blob16N62* block) => NativeBlock.Reset(block);
}
