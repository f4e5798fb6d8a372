namespace NativeLayouts
{
	/// <summary>The smart pointer to the facet selection.</summary>
	public unsafe struct NativeBlock16_20 { public global::IFacetSelection* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's model observer.</summary>
	public unsafe struct NativeBlock16_97 { public ManagedUI.Interop.ModelObserverInterface* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's editable brush type.</summary>
	public unsafe struct NativeBlock16_19 { public global::IFacetSelection.IEditableBrushType* Target; public void* Count; }

	/// <summary>The smart pointer to the brush type's model observer.</summary>
	public unsafe struct NativeBlock16_96 { public ManagedUI.Interop.EditableBrushTypeObserverInterface* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's editable brush boundary method.</summary>
	public unsafe struct NativeBlock16_18 { public global::IFacetSelection.IEditableBrushBoundaryMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the brush boundary method's model observer.</summary>
	public unsafe struct NativeBlock16_95 { public ManagedUI.Interop.BoundaryMethodObserverInterface* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the facet selection's model.</summary>
	public struct ModelObserverInterface { }

	/// <summary>The native observer of the facet selection's brush type.</summary>
	public struct EditableBrushTypeObserverInterface { }

	/// <summary>The native observer of the facet selection's brush boundary method.</summary>
	public struct BoundaryMethodObserverInterface { }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetFacetSelectionPointer(NativeLayouts.NativeBlock16_20* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserverPointer(NativeLayouts.NativeBlock16_97* block, ManagedUI.Interop.ModelObserverInterface* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetEditableBrushTypePointer(NativeLayouts.NativeBlock16_19* block) => NativeBlock.Reset(block);

	internal static void ResetEditableBrushTypeObserverPointer(NativeLayouts.NativeBlock16_96* block, ManagedUI.Interop.EditableBrushTypeObserverInterface* observer) => NativeBlock.Reset(block, observer);

	internal static void ResetBoundaryMethodPointer(NativeLayouts.NativeBlock16_18* block) => NativeBlock.Reset(block);

	internal static void ResetBoundaryMethodObserverPointer(NativeLayouts.NativeBlock16_95* block, ManagedUI.Interop.BoundaryMethodObserverInterface* observer) => NativeBlock.Reset(block, observer);
}
