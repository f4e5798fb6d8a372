namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe trim to entities manager.</summary>
	public unsafe struct NativeBlock16_76 { public global::IWireframeTrimToEntitiesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to entities dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16I { public ManagedUI.Interop.NativeTrimEntitiesData* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the trim to entities dialog's model.</summary>
	public struct NativeTrimEntitiesData { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetTrimEntitiesPointer(NativeLayouts.NativeBlock16_76* block) => NativeBlock.Reset(block);

	internal static void ResetTrimEntitiesObserverPointer(NativeLayouts.OpaqueBlock16I* block, ManagedUI.Interop.NativeTrimEntitiesData* observer) => NativeBlock.Reset(block, observer);
}
