namespace NativeLayouts
{
	/// <summary>The smart pointer to the surface normal set manager.</summary>
	public unsafe struct NativeBlock16_64 { public global::ISurfaceNormalSetManager* Target; public void* Count; }

	/// <summary>The smart pointer to the set dialog's model observer.</summary>
	public unsafe struct NativeBlock16_132 { public ManagedUI.Interop.SurfaceNormalSetObserverImpl* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the set dialog's model.</summary>
	public struct SurfaceNormalSetObserverImpl { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetSurfaceNormalSetManager(NativeLayouts.NativeBlock16_64* block) => NativeBlock.Reset(block);

	internal static void ResetSurfaceNormalSetObserver(NativeLayouts.NativeBlock16_132* block, ManagedUI.Interop.SurfaceNormalSetObserverImpl* observer) => NativeBlock.Reset(block, observer);
}
