using System.Runtime.InteropServices;

namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform stretch manager.</summary>
	public unsafe struct NativeRecord125 { public global::IXformStretchManager* Target; public void* Count; }

	/// <summary>The smart pointer to the stretch dialog's model observer.</summary>
	public unsafe struct Blob16N91 { public void* Target; public void* Count; }
}

internal static unsafe partial class NativeModule
{
	internal static void ReleaseStretchManager(NativeInterop.NativeRecord125* block) => NativeMemory.Free(block);

	internal static void ReleaseModelObserver(NativeInterop.Blob16N91* block) => NativeMemory.Free(block);
}
