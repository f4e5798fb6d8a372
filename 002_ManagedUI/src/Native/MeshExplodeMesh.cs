namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh explode manager.</summary>
	public unsafe struct NativeBlock16_27 { public global::IMeshExplodeMeshManager* Target; public void* Count; }

	/// <summary>The smart pointer to the explode dialog's model observer.</summary>
	public unsafe struct NativeBlock16_104 { public ManagedUI.Interop.NativeObserverTarget2* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the explode dialog's model.</summary>
	public struct NativeObserverTarget2 { }
}

internal partial class Module1
{
	internal static unsafe void ResetExplodeMeshManager(NativeLayouts.NativeBlock16_27* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetExplodeMeshObserver(NativeLayouts.NativeBlock16_104* block, ManagedUI.Interop.NativeObserverTarget2* observer) => NativeBlock.Reset(block, observer);
}
