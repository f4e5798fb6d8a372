namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe trim to point manager.</summary>
	public unsafe struct NativeBlock16_77 { public global::IWireframeTrimToPointManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to point dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16J { public ManagedUI.Interop.WireframeTrimToPointModelObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the trim to point dialog's model.</summary>
	public struct WireframeTrimToPointModelObserver { }
}

internal partial class Module1
{
	internal static unsafe void ReleaseWireframeTrimToPointManager(NativeLayouts.NativeBlock16_77* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetWireframeTrimToPointObserver(NativeLayouts.OpaqueBlock16J* block, ManagedUI.Interop.WireframeTrimToPointModelObserver* observer) => NativeBlock.Reset(block, observer);
}
