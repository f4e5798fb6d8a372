namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh smooth area manager.</summary>
	public unsafe struct NativeBlock16_46 { public global::IMeshSmoothAreaManager* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable entity method.</summary>
	public unsafe struct NativeBlock16_43 { public global::IMeshSmoothAreaManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable selection type.</summary>
	public unsafe struct NativeBlock16_44 { public global::IMeshSmoothAreaManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable smoothing method.</summary>
	public unsafe struct NativeBlock16_45 { public global::IMeshSmoothAreaManager.IEditableSmoothingMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct NativeBlock16_120 { public ManagedUI.Interop.IEntityMethodObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct NativeBlock16_121 { public ManagedUI.Interop.ISelectionTypeObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the smoothing method's model observer.</summary>
	public unsafe struct NativeBlock16_122 { public ManagedUI.Interop.ISmoothingMethodObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area dialog's model observer.</summary>
	public unsafe struct NativeBlock16_123 { public ManagedUI.Interop.NativeModelObserverImpl* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the entity method's model.</summary>
	public struct IEntityMethodObserver { }

	/// <summary>The native observer of the selection type's model.</summary>
	public struct ISelectionTypeObserver { }

	/// <summary>The native observer of the smoothing method's model.</summary>
	public struct ISmoothingMethodObserver { }

	/// <summary>The native observer of the smooth area dialog's model.</summary>
	public struct NativeModelObserverImpl { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetSmoothAreaManagerPtr(NativeLayouts.NativeBlock16_46* block) => NativeBlock.Reset(block);

	internal static void ResetEntityMethodPtr(NativeLayouts.NativeBlock16_43* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionTypePtr(NativeLayouts.NativeBlock16_44* block) => NativeBlock.Reset(block);

	internal static void ResetSmoothingMethodPtr(NativeLayouts.NativeBlock16_45* block) => NativeBlock.Reset(block);

	internal static void ResetEntityMethodObserverPtr(NativeLayouts.NativeBlock16_120* block, ManagedUI.Interop.IEntityMethodObserver* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetSelectionTypeObserverPtr(NativeLayouts.NativeBlock16_121* block, ManagedUI.Interop.ISelectionTypeObserver* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetSmoothingMethodObserverPtr(NativeLayouts.NativeBlock16_122* block, ManagedUI.Interop.ISmoothingMethodObserver* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetModelObserverPtr(NativeLayouts.NativeBlock16_123* block, ManagedUI.Interop.NativeModelObserverImpl* observer) => NativeBlock.Reset(block, observer);
}
