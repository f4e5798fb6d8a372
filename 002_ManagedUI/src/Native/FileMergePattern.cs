namespace NativeLayouts
{
	/// <summary>The smart pointer to the file merge pattern manager.</summary>
	public unsafe struct NativeBlock16_21 { public global::IFileMergePatternManager* Target; public void* Count; }

	/// <summary>The smart pointer to the file merge pattern dialog's model observer.</summary>
	public unsafe struct NativeBlock16_98 { public ManagedUI.Interop.ModelObserverImpl* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the file merge pattern dialog's model.</summary>
	public struct ModelObserverImpl { }
}

internal unsafe partial class Module1
{
	internal static void ResetFileMergePatternManagerPtr(NativeLayouts.NativeBlock16_21* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserverImplPtr(NativeLayouts.NativeBlock16_98* block, ManagedUI.Interop.ModelObserverImpl* observer) => NativeBlock.Reset(block, observer);
}
