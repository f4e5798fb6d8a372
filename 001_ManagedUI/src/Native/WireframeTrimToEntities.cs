namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe trim to entities manager.</summary>
	public unsafe struct NativeRecord111 { public global::IWireframeTrimToEntitiesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to entities dialog's model observer.</summary>
	public unsafe struct Blob16N77 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetTrimToEntitiesManager(NativeInterop.NativeRecord111* block) => NativeBlock.Reset(block);

	internal static void ResetTrimObserver(NativeInterop.Blob16N77* block) => NativeBlock.Reset(block);
}
