namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe modify length manager.</summary>
	public unsafe struct NativeRecord106 { public global::IWireframeModifyLengthManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify length dialog's model observer.</summary>
	public unsafe struct Blob16N72 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetLengthManagerPointer(NativeInterop.NativeRecord106* block) => NativeBlock.Reset(block);

	internal static void ResetLengthModelObserverPointer(NativeInterop.Blob16N72* block) => NativeBlock.Reset(block);
}
