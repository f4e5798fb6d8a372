namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh check manager.</summary>
	public unsafe struct NativeBlock16_22 { public global::IMeshCheckManager* Target; public void* Count; }

	/// <summary>The smart pointer to the mesh check dialog's model observer.</summary>
	public unsafe struct NativeBlock16_99 { public ManagedUI.Interop.MeshCheckObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the mesh check dialog's model.</summary>
	public struct MeshCheckObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetMeshCheckManager(NativeLayouts.NativeBlock16_22* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetMeshCheckObserver(NativeLayouts.NativeBlock16_99* block, ManagedUI.Interop.MeshCheckObserver* observer) => NativeBlock.Reset(block, observer);
}
