namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh fill holes manager.</summary>
	public unsafe struct NativeRecord39 { public global::IMeshFillHolesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's model observer.</summary>
	public unsafe struct Blob16N39 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable entity method.</summary>
	public unsafe struct NativeRecord36 { public global::IMeshFillHolesManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct Blob16N36 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable smoothing method.</summary>
	public unsafe struct NativeRecord38 { public global::IMeshFillHolesManager.IEditableSmoothingMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the smoothing method's model observer.</summary>
	public unsafe struct Blob16N38 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the entity method's standard or recent values.</summary>
	public unsafe struct Blob16N02 { public ManagedUI.Interop.NativeValueList* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the smoothing method's standard or recent values.</summary>
	public unsafe struct Blob16N04 { public ManagedUI.Interop.SmoothingValueList* Target; public void* Count; }

	/// <summary>The smart pointer to one native entity method value (the enum as int).</summary>
	public unsafe struct NativeRecord74 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to one native smoothing method value (the enum as int).</summary>
	public unsafe struct NativeRecord76 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the entity method's value collections.</summary>
	public struct NativeValueList { }

	/// <summary>The native observer of the smoothing method's value collections.</summary>
	public struct SmoothingValueList { }
}

internal partial class Module1
{
	internal static unsafe void ResetMeshFillHolesManager(NativeInterop.NativeRecord39* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModelObserver(NativeInterop.Blob16N39* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetEntityMethod(NativeInterop.NativeRecord36* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetEntityObserver(NativeInterop.Blob16N36* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSmoothingMethod(NativeInterop.NativeRecord38* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSmoothingObserver(NativeInterop.Blob16N38* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetValueObserver(NativeInterop.Blob16N02* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSmoothingValueObserver(NativeInterop.Blob16N04* block) => NativeBlock.Reset(block);

	internal static unsafe void DetachFillHolesSmoothingValuesObserver(ManagedUI.Interop.SmoothingValueList* observer) => NativeBlock.Reset(observer);

	/// <summary>The stand-in core keeps no value lists, so there is nothing to sync back.</summary>
	internal static unsafe void pvSyncListWithObservableCollection(ManagedUI.Interop.NativeValueList* list) { }
}
