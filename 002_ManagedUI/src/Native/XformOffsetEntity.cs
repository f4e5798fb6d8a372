namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform offset entity manager.</summary>
	public unsafe struct NativeBlock16_84 { public global::IXformOffsetEntityManager* Target; public void* Count; }

	/// <summary>The smart pointer to the offset entity dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16Q { public ManagedUI.Interop.OffsetEntityModelObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the offset entity dialog's model.</summary>
	public struct OffsetEntityModelObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetOffsetEntityManager(NativeLayouts.NativeBlock16_84* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetOffsetEntityObserver(NativeLayouts.OpaqueBlock16Q* block, ManagedUI.Interop.OffsetEntityModelObserver* observer) => NativeBlock.Reset(block, observer);
}
