namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe join manager.</summary>
	public unsafe struct NativeRecord105 { public global::IWireframeJoinManager* Target; public void* Count; }

	/// <summary>The smart pointer to the join dialog's model observer.</summary>
	public unsafe struct Blob16N71 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetWireframeJoin(NativeInterop.NativeRecord105* block) => NativeBlock.Reset(block);

	internal static void ResetWireframeJoinObserver(NativeInterop.Blob16N71* block) => NativeBlock.Reset(block);
}
