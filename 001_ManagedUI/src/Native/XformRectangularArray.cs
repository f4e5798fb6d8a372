namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform rectangular array manager.</summary>
	public unsafe struct NativeRecord121 { public global::IXformRectangularArrayManager* Target; public void* Count; }

	/// <summary>The smart pointer to the rectangular array dialog's model observer.</summary>
	public unsafe struct Blob16N87 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetArrayManager(NativeInterop.NativeRecord121* block) => NativeBlock.Reset(block);

	internal static void ResetBuffer(NativeInterop.Blob16N87* block) => NativeBlock.Reset(block);
}
