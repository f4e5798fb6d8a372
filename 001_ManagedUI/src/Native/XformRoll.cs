namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform roll manager.</summary>
	public unsafe struct NativeRecord122 { public global::IXformRollManager* Target; public void* Count; }

	/// <summary>The smart pointer to the roll dialog's model observer.</summary>
	public unsafe struct Blob16N88 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetRollManagerPointer(NativeInterop.NativeRecord122* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserverPointer(NativeInterop.Blob16N88* block) => NativeBlock.Reset(block);
}
