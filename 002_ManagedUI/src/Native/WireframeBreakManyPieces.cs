namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe break many pieces manager.</summary>
	public unsafe struct NativeBlock16_66 { public global::IWireframeBreakManyPiecesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the break many pieces dialog's model observer.</summary>
	public unsafe struct NativeBlock16_134 { public ManagedUI.Interop.NativeModelObserver2* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the break many pieces dialog's model.</summary>
	public struct NativeModelObserver2 { }
}

internal partial class Module1
{
	internal static unsafe void ResetBreakManyPiecesManager(NativeLayouts.NativeBlock16_66* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetBreakManyPiecesObserver(NativeLayouts.NativeBlock16_134* block, ManagedUI.Interop.NativeModelObserver2* observer) => NativeBlock.Reset(block, observer);
}
