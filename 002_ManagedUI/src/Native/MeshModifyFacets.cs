namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh modify facets manager.</summary>
	public unsafe struct NativeBlock16_36 { public global::IMeshModifyFacetsManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify facets dialog's model observer.</summary>
	public unsafe struct NativeBlock16_113 { public ManagedUI.Interop.ModifyFacetsModelObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the modify facets dialog's editable operation type.</summary>
	public unsafe struct NativeBlock16_35 { public global::IMeshModifyFacetsManager.IEditableOperationType* Target; public void* Count; }

	/// <summary>The smart pointer to the operation type's model observer.</summary>
	public unsafe struct NativeBlock16_112 { public ManagedUI.Interop.NativeObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the modify facets dialog's model.</summary>
	public struct ModifyFacetsModelObserver { }

	/// <summary>The native observer of the modify facets operation type.</summary>
	public struct NativeObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetModifyFacetsManager(NativeLayouts.NativeBlock16_36* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModifyFacetsObserver(NativeLayouts.NativeBlock16_113* block, ManagedUI.Interop.ModifyFacetsModelObserver* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void _Reset_T_EditableOperationType(NativeLayouts.NativeBlock16_35* block) => NativeBlock.Reset(block);

	internal static unsafe void _Reset_T_DelegateData(NativeLayouts.NativeBlock16_112* block, ManagedUI.Interop.NativeObserver* observer) => NativeBlock.Reset(block, observer);
}
