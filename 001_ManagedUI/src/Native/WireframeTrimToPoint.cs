namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe trim to point manager.</summary>
	public unsafe struct NativeRecord112 { public global::IWireframeTrimToPointManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to point dialog's model observer.</summary>
	public unsafe struct Blob16N78 { public void* Target; public void* Count; }
}

internal static unsafe partial class DrabeVexWrappers
{
	internal static void __void_NativeWireframeTrimToPointManager__reset(NativeInterop.NativeRecord112* block) => NativeBlock.Reset(block);

	internal static void __void_NativeSmartPtrToNativeWireframeTrimToPointManager__reset(NativeInterop.Blob16N78* block) => NativeBlock.Reset(block);
}
