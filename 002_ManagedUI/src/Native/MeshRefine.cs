namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh refine manager.</summary>
	public unsafe struct NativeBlock16_42 { public global::IMeshRefineManager* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable entity method.</summary>
	public unsafe struct NativeBlock16_40 { public global::IMeshRefineManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable selection type.</summary>
	public unsafe struct NativeBlock16_41 { public global::IMeshRefineManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable calculation type.</summary>
	public unsafe struct NativeBlock16_39 { public global::IMeshRefineManager.IEditableCalculationType* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct NativeBlock16_117 { public ManagedUI.Interop.NativeModalContentStack* Target; public void* Count; }

	/// <summary>The smart pointer to the calculation type's model observer.</summary>
	public unsafe struct NativeBlock16_116 { public ManagedUI.Interop.CalculationTypeModelObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct NativeBlock16_118 { public ManagedUI.Interop.SelectionTypeModelObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the refine dialog's model observer.</summary>
	public unsafe struct NativeBlock16_119 { public ManagedUI.Interop.NativeModelObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the entity method's model.</summary>
	public struct NativeModalContentStack { }

	/// <summary>The native observer of the calculation type's model.</summary>
	public struct CalculationTypeModelObserver { }

	/// <summary>The native observer of the selection type's model.</summary>
	public struct SelectionTypeModelObserver { }

	/// <summary>The native observer of the refine dialog's model.</summary>
	public struct NativeModelObserver { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetMeshRefineManager(NativeLayouts.NativeBlock16_42* block) => NativeBlock.Reset(block);

	internal static void ResetEditableEntityMethod(NativeLayouts.NativeBlock16_40* block) => NativeBlock.Reset(block);

	internal static void ResetEditableSelectionType(NativeLayouts.NativeBlock16_41* block) => NativeBlock.Reset(block);

	internal static void ResetEditableCalculationType(NativeLayouts.NativeBlock16_39* block) => NativeBlock.Reset(block);

	internal static void ResetModalStack(NativeLayouts.NativeBlock16_117* block, ManagedUI.Interop.NativeModalContentStack* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetCalculationTypeObserver(NativeLayouts.NativeBlock16_116* block, ManagedUI.Interop.CalculationTypeModelObserver* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetSelectionTypeObserver(NativeLayouts.NativeBlock16_118* block, ManagedUI.Interop.SelectionTypeModelObserver* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetModelObserver(NativeLayouts.NativeBlock16_119* block, ManagedUI.Interop.NativeModelObserver* observer) => NativeBlock.Reset(block, observer);
}
