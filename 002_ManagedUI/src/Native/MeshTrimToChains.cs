namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh trim to chains manager.</summary>
	public unsafe struct NativeBlock16_49 { public global::IMeshTrimToChainsManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to chains dialog's model observer.</summary>
	public unsafe struct NativeBlock16_126 { public ManagedUI.Interop.NativeHandle* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the trim to chains dialog's model.</summary>
	public struct NativeHandle { }
}

internal partial class Module1
{
	internal static unsafe void ResetTrimToChainsManager(NativeLayouts.NativeBlock16_49* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetTrimToChainsObserver(NativeLayouts.NativeBlock16_126* block, ManagedUI.Interop.NativeHandle* observer) => NativeBlock.Reset(block, observer);
}
