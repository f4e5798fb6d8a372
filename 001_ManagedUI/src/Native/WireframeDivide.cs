namespace NativeInterop
{
	/// <summary>The smart pointer to the wireframe divide manager.</summary>
	public unsafe struct NativeRecord102 { public global::IWireframeDivideManager* Target; public void* Count; }

	/// <summary>The smart pointer to the wireframe divide dialog's model observer.</summary>
	public unsafe struct Blob16N68 { public void* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetWireframeModelPointer(NativeInterop.NativeRecord102* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetWireframeObserverPointer(NativeInterop.Blob16N68* block) => NativeBlock.Reset(block);
}
