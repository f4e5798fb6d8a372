namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform offset entity manager.</summary>
	public unsafe struct NativeRecord119 { public global::IXformOffsetEntityManager* Target; public void* Count; }

	/// <summary>The smart pointer to the offset entity dialog's model observer.</summary>
	public unsafe struct Blob16N85 { public void* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetEntityManagerRecord(NativeInterop.NativeRecord119* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModelObserverRecord(NativeInterop.Blob16N85* block) => NativeBlock.Reset(block);
}
