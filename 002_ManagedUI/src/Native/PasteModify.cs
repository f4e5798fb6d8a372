namespace NativeLayouts
{
	/// <summary>The smart pointer to the paste modify manager.</summary>
	public unsafe struct NativeBlock16_57 { public global::IPasteModifyManager* Target; public void* Count; }

	/// <summary>The smart pointer to the paste modify dialog's model observer.</summary>
	public unsafe struct NativeBlock16_130 { public ManagedUI.Interop.NativeObserverCallbacks* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the paste modify dialog's model.</summary>
	public struct NativeObserverCallbacks { }
}

internal unsafe partial class Module1
{
	internal static void ResetPasteModifyManager(NativeLayouts.NativeBlock16_57* block) => NativeBlock.Reset(block);

	internal static void ResetPasteModifyObserver(NativeLayouts.NativeBlock16_130* block, ManagedUI.Interop.NativeObserverCallbacks* observer) => NativeBlock.Reset(block, observer);
}
