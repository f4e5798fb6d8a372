namespace NativeInterop
{
	/// <summary>The smart pointer to the paste modify manager.</summary>
	public unsafe struct NativeRecord64 { public global::IPasteModifyManager* Target; public void* Count; }

	/// <summary>The smart pointer to the paste modify dialog's model observer.</summary>
	public unsafe struct Blob16N60 { public void* Target; public void* Count; }
}

internal partial class Module1
{
	internal static unsafe void ResetModelPointer(NativeInterop.NativeRecord64* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetObserverPointer(NativeInterop.Blob16N60* block) => NativeBlock.Reset(block);
}
