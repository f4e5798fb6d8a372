namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform mirror manager.</summary>
	public unsafe struct NativeBlock16_82 { public global::IXformMirrorManager* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetXformMirrorManager(NativeLayouts.NativeBlock16_82* block) => NativeBlock.Reset(block);
}
