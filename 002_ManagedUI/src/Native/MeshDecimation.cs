namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh decimation manager.</summary>
	public unsafe struct NativeBlock16_25 { public global::IMeshDecimationManager* Target; public void* Count; }

	/// <summary>The smart pointer to the decimation dialog's model observer.</summary>
	public unsafe struct NativeBlock16_102 { public ManagedUI.Interop.AttributeValue* Target; public void* Count; }

	/// <summary>The smart pointer to the decimation dialog's editable result method.</summary>
	public unsafe struct NativeBlock16_23 { public global::IMeshDecimationManager.IEditableResultMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the result method's model observer.</summary>
	public unsafe struct NativeBlock16_100 { public ManagedUI.Interop.ResultMethodObserverImpl* Target; public void* Count; }

	/// <summary>The smart pointer to the decimation dialog's editable selection type.</summary>
	public unsafe struct NativeBlock16_24 { public global::IMeshDecimationManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct NativeBlock16_101 { public ManagedUI.Interop.SelectionTypeObserverImpl* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the decimation dialog's model.</summary>
	public struct AttributeValue { }

	/// <summary>The native observer of the decimation result method.</summary>
	public struct ResultMethodObserverImpl { }

	/// <summary>The native observer of the decimation selection type.</summary>
	public struct SelectionTypeObserverImpl { }
}

internal partial class Module1
{
	internal static unsafe void ResetDecimationManager(NativeLayouts.NativeBlock16_25* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetAttributeVector(NativeLayouts.NativeBlock16_102* block, ManagedUI.Interop.AttributeValue* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetDecimationResultMethod(NativeLayouts.NativeBlock16_23* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDecimationResultMethodObserver(NativeLayouts.NativeBlock16_100* block, ManagedUI.Interop.ResultMethodObserverImpl* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetDecimationSelectionType(NativeLayouts.NativeBlock16_24* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDecimationSelectionTypeObserver(NativeLayouts.NativeBlock16_101* block, ManagedUI.Interop.SelectionTypeObserverImpl* observer) => NativeBlock.Reset(block, observer);
}
