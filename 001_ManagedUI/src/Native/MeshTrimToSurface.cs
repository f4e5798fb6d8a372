namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh trim to surface manager.</summary>
	public unsafe struct NativeRecord59 { public global::IMeshTrimToSurfaceManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to surface dialog's model observer.</summary>
	public unsafe struct Blob16N59 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void Free(NativeInterop.NativeRecord59* block) => System.Runtime.InteropServices.NativeMemory.Free(block);

	internal static void Free(NativeInterop.Blob16N59* block) => System.Runtime.InteropServices.NativeMemory.Free(block);
}
