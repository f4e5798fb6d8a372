namespace NativeInterop
{
	/// <summary>The smart pointer to the facet selection.</summary>
	public unsafe struct NativeRecord27 { public global::IFacetSelection* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's model observer.</summary>
	public unsafe struct Blob16N27 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's editable brush type.</summary>
	public unsafe struct NativeRecord26 { public global::IFacetSelection.IEditableBrushType* Target; public void* Count; }

	/// <summary>The smart pointer to the brush type's model observer.</summary>
	public unsafe struct Blob16N26 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the facet selection's editable brush boundary method.</summary>
	public unsafe struct NativeRecord25 { public global::IFacetSelection.IEditableBrushBoundaryMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the brush boundary method's model observer.</summary>
	public unsafe struct Blob16N25 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the brush type's standard or recent values.</summary>
	public unsafe struct NativeRecord129 { public ManagedUI.Interop.NativeValuesCollection* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the brush boundary method's standard or recent values.</summary>
	public unsafe struct NativeRecord128 { public ManagedUI.Interop.NativeValueCollection2* Target; public void* Count; }

	/// <summary>The smart pointer to one native brush boundary method value (the enum as int).</summary>
	public unsafe struct NativeRecord68 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to one native brush type value (the enum as int).</summary>
	public unsafe struct NativeRecord69 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the brush type's value collections.</summary>
	public struct NativeValuesCollection { }

	/// <summary>The native observer of the brush boundary method's value collections.</summary>
	public struct NativeValueCollection2 { }
}

/// <summary>A handle's reset() releases the held object: the block stays the handle's until its Dispose frees it.</summary>
internal static unsafe partial class NativeModule
{
	internal static void shared_native_shared_ptr_to_native_shared_ptr_destroyer(void* block) => NativeBlock.Reset(block);

	internal static void DeleteModelObserver(NativeInterop.Blob16N25* block) => NativeBlock.Reset(block);

	internal static void ReleaseBoundaryMethod(NativeInterop.NativeRecord25* block) => NativeBlock.Reset(block);

	internal static void ReleaseValueObserver(NativeInterop.NativeRecord128* block) => NativeBlock.Reset(block);

	internal static void DetachCollectionObserver(ManagedUI.Interop.NativeValuesCollection* observer) => NativeBlock.Reset(observer);

	internal static void CloseValueCollection(ManagedUI.Interop.NativeValueCollection2* observer) => NativeBlock.Reset(observer);
}
