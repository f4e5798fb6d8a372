namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh trim to surface manager.</summary>
	public unsafe struct NativeBlock16_52 { public global::IMeshTrimToSurfaceManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to surface dialog's model observer.</summary>
	public unsafe struct NativeBlock16_129 { public ManagedUI.Interop.NativeModelData* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the trim to surface dialog's model.</summary>
	public struct NativeModelData { }
}

internal partial class Module1
{
	internal static unsafe void ResetTrimToSurfaceManager(NativeLayouts.NativeBlock16_52* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetTrimToSurfaceObserver(NativeLayouts.NativeBlock16_129* block, ManagedUI.Interop.NativeModelData* observer) => NativeBlock.Reset(block, observer);
}
