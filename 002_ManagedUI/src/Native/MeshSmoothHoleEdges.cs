namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh smooth hole edges manager.</summary>
	public unsafe struct NativeBlock16_48 { public global::IMeshSmoothHoleEdgesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth hole edges dialog's model observer.</summary>
	public unsafe struct NativeBlock16_125 { public ManagedUI.Interop.NativeObserverData* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the smooth hole edges dialog's model.</summary>
	public struct NativeObserverData { }
}

internal partial class Module1
{
	internal static unsafe void ResetSmoothHoleEdgesManager(NativeLayouts.NativeBlock16_48* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSmoothHoleEdgesObserver(NativeLayouts.NativeBlock16_125* block, ManagedUI.Interop.NativeObserverData* observer) => NativeBlock.Reset(block, observer);
}
