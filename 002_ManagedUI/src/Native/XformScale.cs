namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform scale manager.</summary>
	public unsafe struct NativeBlock16_89 { public global::IXformScaleManager* Target; public void* Count; }

	/// <summary>The smart pointer to the scale dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16V { public ManagedUI.Interop.NativeObserverRef* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the scale dialog's model.</summary>
	public struct NativeObserverRef { }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetModelPointer(NativeLayouts.NativeBlock16_89* block) => NativeBlock.Reset(block);

	internal static void ResetObserverPointer(NativeLayouts.OpaqueBlock16V* block, ManagedUI.Interop.NativeObserverRef* observer) => NativeBlock.Reset(block, observer);
}
