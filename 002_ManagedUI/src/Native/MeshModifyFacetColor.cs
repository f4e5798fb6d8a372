namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh modify facet color manager.</summary>
	public unsafe struct NativeBlock16_34 { public global::IMeshModifyFacetColorManager* Target; public void* Count; }

	/// <summary>The smart pointer to the facet color dialog's model observer.</summary>
	public unsafe struct NativeBlock16_111 { public ManagedUI.Interop.NativeEntityState* Target; public void* Count; }

	/// <summary>The smart pointer to the facet color dialog's editable operation type.</summary>
	public unsafe struct NativeBlock16_33 { public global::IMeshModifyFacetColorManager.IEditableOperationType* Target; public void* Count; }

	/// <summary>The smart pointer to the operation type's model observer.</summary>
	public unsafe struct NativeBlock16_110 { public ManagedUI.Interop.FacetColorOperationTypeObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the facet color dialog's model.</summary>
	public struct NativeEntityState { }

	/// <summary>The native observer of the facet color operation type.</summary>
	public struct FacetColorOperationTypeObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetUniquePointer(NativeLayouts.NativeBlock16_34* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSharedPointer(NativeLayouts.NativeBlock16_111* block, ManagedUI.Interop.NativeEntityState* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetFacetColorOperationType(NativeLayouts.NativeBlock16_33* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetFacetColorOperationTypeObserver(NativeLayouts.NativeBlock16_110* block, ManagedUI.Interop.FacetColorOperationTypeObserver* observer) => NativeBlock.Reset(block, observer);
}
