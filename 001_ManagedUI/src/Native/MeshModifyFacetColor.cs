namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh modify facet color manager.</summary>
	public unsafe struct NativeRecord41 { public global::IMeshModifyFacetColorManager* Target; public void* Count; }

	/// <summary>The smart pointer to the facet color dialog's model observer.</summary>
	public unsafe struct Blob16N41 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the facet color dialog's editable operation type.</summary>
	public unsafe struct NativeRecord40 { public global::IMeshModifyFacetColorManager.IEditableOperationType* Target; public void* Count; }

	/// <summary>The smart pointer to the operation type's model observer.</summary>
	public unsafe struct Blob16N40 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the operation type's standard or recent values.</summary>
	public unsafe struct Blob16N05 { public ManagedUI.Interop.ValuesObserverNative* Target; public void* Count; }

	/// <summary>The smart pointer to one native operation type value (the enum as int).</summary>
	public unsafe struct NativeRecord77 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the operation type's value collections.</summary>
	public struct ValuesObserverNative { }
}

internal partial class Module1
{
	internal static unsafe void ResetFacetColorManager(NativeInterop.NativeRecord41* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModelObserver(NativeInterop.Blob16N41* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetEditableOperationType(NativeInterop.NativeRecord40* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetNativeResource(NativeInterop.Blob16N40* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetValuesObserver(NativeInterop.Blob16N05* block) => NativeBlock.Reset(block);

	internal static unsafe void DetachValuesObserver(ManagedUI.Interop.ValuesObserverNative* observer) => NativeBlock.Reset(observer);
}
