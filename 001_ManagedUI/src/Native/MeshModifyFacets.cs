namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh modify facets manager.</summary>
	public unsafe struct NativeRecord43 { public global::IMeshModifyFacetsManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify facets dialog's model observer.</summary>
	public unsafe struct Blob16N43 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the modify facets dialog's editable operation type.</summary>
	public unsafe struct NativeRecord42 { public global::IMeshModifyFacetsManager.IEditableOperationType* Target; public void* Count; }

	/// <summary>The smart pointer to the operation type's model observer.</summary>
	public unsafe struct Blob16N42 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the operation type's standard or recent values.</summary>
	public unsafe struct Blob16N06 { public ManagedUI.Interop.NativeCollectionObserver* Target; public void* Count; }

	/// <summary>The smart pointer to one native operation type value (the enum as int).</summary>
	public unsafe struct NativeRecord78 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the operation type's value collections.</summary>
	public struct NativeCollectionObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetFacetsManager(NativeInterop.NativeRecord43* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetFacetColorObserver(NativeInterop.Blob16N43* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetNativeModel(NativeInterop.NativeRecord42* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModelObserver(NativeInterop.Blob16N42* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetValueObserver(NativeInterop.Blob16N06* block) => NativeBlock.Reset(block);

	internal static unsafe void DetachValueObserver(ManagedUI.Interop.NativeCollectionObserver* observer) => NativeBlock.Reset(observer);
}
