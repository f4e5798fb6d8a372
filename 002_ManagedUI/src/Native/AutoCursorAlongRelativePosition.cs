namespace NativeLayouts
{
	/// <summary>The smart pointer to the auto cursor along relative position manager.</summary>
	public unsafe struct NativeBlock16_11 { public global::IAutoCursorAlongRelativePositionManager* Target; public void* Count; }

	/// <summary>The smart pointer to the auto cursor dialog's model observer.</summary>
	public unsafe struct NativeBlock16_94 { public ManagedUI.Interop.NativeAutoCursorObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the auto cursor dialog's model.</summary>
	public struct NativeAutoCursorObserver { }
}

internal unsafe partial class Module1
{
	internal static void ResetAutoCursorManagerPointer(NativeLayouts.NativeBlock16_11* block) => NativeBlock.Reset(block);

	internal static void ResetAutoCursorObserverPointer(NativeLayouts.NativeBlock16_94* block, ManagedUI.Interop.NativeAutoCursorObserver* observer) => NativeBlock.Reset(block, observer);
}
