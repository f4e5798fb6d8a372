namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh offset manager.</summary>
	public unsafe struct NativeBlock16_38 { public global::IMeshOffsetManager* Target; public void* Count; }

	/// <summary>The smart pointer to the offset dialog's model observer.</summary>
	public unsafe struct NativeBlock16_115 { public ManagedUI.Interop.MeshOffsetNativeObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the offset dialog's model.</summary>
	public struct MeshOffsetNativeObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetMeshOffsetManager(NativeLayouts.NativeBlock16_38* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetMeshOffsetObserver(NativeLayouts.NativeBlock16_115* block, ManagedUI.Interop.MeshOffsetNativeObserver* observer) => NativeBlock.Reset(block, observer);
}
