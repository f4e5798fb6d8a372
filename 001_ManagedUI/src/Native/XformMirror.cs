namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform mirror manager.</summary>
	public unsafe struct NativeRecord117 { public global::IXformMirrorManager* Target; public void* Count; }

	/// <summary>The smart pointer to the mirror dialog's model observer.</summary>
	public unsafe struct Blob16N83 { public void* Target; public void* Count; }

	internal static unsafe partial class NativeMethods
	{
		internal static void ResetXformMirrorManagerPointer(NativeRecord117* block) => NativeBlock.Reset(block);

		internal static void ResetModelObserverPointer(Blob16N83* block) => NativeBlock.Reset(block);
	}
}
