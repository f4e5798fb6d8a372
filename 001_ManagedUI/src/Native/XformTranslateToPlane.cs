namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform translate to plane manager.</summary>
	public unsafe struct NativeRecord127 { public global::IXformTranslateToPlaneManager* Target; public void* Count; }

	/// <summary>The smart pointer to the translate to plane dialog's model observer.</summary>
	public unsafe struct Blob16N93 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetModelPointer(NativeInterop.NativeRecord127* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N93* block) => NativeBlock.Reset(block);
}
