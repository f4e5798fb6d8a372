namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform project manager.</summary>
	public unsafe struct NativeBlock16_85 { public global::IXformProjectManager* Target; public void* Count; }

	/// <summary>The smart pointer to the project dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16R { public ManagedUI.Interop.NativeObserverTarget* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the project dialog's model.</summary>
	public struct NativeObserverTarget { }
}

internal partial class Module1
{
	internal static unsafe void ResetProjectManagerPointer(NativeLayouts.NativeBlock16_85* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetObserverPointer(NativeLayouts.OpaqueBlock16R* block, ManagedUI.Interop.NativeObserverTarget* observer) => NativeBlock.Reset(block, observer);
}
