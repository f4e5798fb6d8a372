namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe break many pieces manager.</summary>
	public unsafe struct NativeRecord101 { public global::IWireframeBreakManyPiecesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the break many pieces dialog's model observer.</summary>
	public unsafe struct Blob16N67 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetWireframeBreakModel(NativeInterop.NativeRecord101* block) => NativeBlock.Reset(block);

	internal static void ResetWireframeBreakObserver(NativeInterop.Blob16N67* block) => NativeBlock.Reset(block);
}
