namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform translate manager.</summary>
	public unsafe struct NativeRecord126 { public global::IXformTranslateManager* Target; public void* Count; }

	/// <summary>The smart pointer to the translate dialog's model observer.</summary>
	public unsafe struct Blob16N92 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetXformTranslateManager(NativeInterop.NativeRecord126* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N92* block) => NativeBlock.Reset(block);
}
