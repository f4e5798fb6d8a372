namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh check manager.</summary>
	public unsafe struct NativeRecord29 { public global::IMeshCheckManager* Target; public void* Count; }

	/// <summary>The smart pointer to the mesh check dialog's model observer.</summary>
	public unsafe struct Blob16N29 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetMeshCheck(NativeInterop.NativeRecord29* block) => NativeBlock.Reset(block);

	internal static void ResetMeshCheckObserver(NativeInterop.Blob16N29* block) => NativeBlock.Reset(block);
}
