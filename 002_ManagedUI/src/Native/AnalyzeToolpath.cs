namespace NativeLayouts
{
	/// <summary>The smart pointer to the analyze toolpath manager.</summary>
	public unsafe struct NativeBlock16_10 { public global::IAnalyzeToolpathManager* Target; public void* Count; }

	/// <summary>The smart pointer to the analyze toolpath dialog's model observer.</summary>
	public unsafe struct NativeBlock16_93 { public ManagedUI.Interop.NativeModelObserver5* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the analyze toolpath dialog's model.</summary>
	public struct NativeModelObserver5 { }
}

internal unsafe partial class Module1
{
	internal static void ResetAnalyzeToolpathManagerPointer(NativeLayouts.NativeBlock16_10* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver5Pointer(NativeLayouts.NativeBlock16_93* block, ManagedUI.Interop.NativeModelObserver5* observer) => NativeBlock.Reset(block, observer);
}
