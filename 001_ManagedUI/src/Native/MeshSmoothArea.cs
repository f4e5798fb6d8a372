namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh smooth area manager.</summary>
	public unsafe struct NativeRecord53 { public global::IMeshSmoothAreaManager* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area dialog's model observer.</summary>
	public unsafe struct Blob16N53 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable entity method.</summary>
	public unsafe struct NativeRecord50 { public global::IMeshSmoothAreaManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct Blob16N50 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable selection type.</summary>
	public unsafe struct NativeRecord51 { public global::IMeshSmoothAreaManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct Blob16N51 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth area manager's editable smoothing method.</summary>
	public unsafe struct NativeRecord52 { public global::IMeshSmoothAreaManager.IEditableSmoothingMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the smoothing method's model observer.</summary>
	public unsafe struct Blob16N52 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's standard or recent values observer.</summary>
	public unsafe struct Blob16N11 { public ManagedUI.Interop.AreaEntityHandle* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's standard or recent values observer.</summary>
	public unsafe struct Blob16N12 { public ManagedUI.Interop.AreaSmoothingOptionsHandle* Target; public void* Count; }

	/// <summary>The smart pointer to the smoothing method's standard or recent values observer.</summary>
	public unsafe struct Blob16N13 { public ManagedUI.Interop.AreaManagerOptionsHandle* Target; public void* Count; }

	/// <summary>The smart pointer to one entity method value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord83 { public int* Value; public void* Count; }

	/// <summary>The smart pointer to one selection type value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord84 { public int* Value; public void* Count; }

	/// <summary>The smart pointer to one smoothing method value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord85 { public int* Value; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the entity method's values lists.</summary>
	public struct AreaEntityHandle { }

	/// <summary>The native observer of the selection type's values lists.</summary>
	public struct AreaSmoothingOptionsHandle { }

	/// <summary>The native observer of the smoothing method's values lists.</summary>
	public struct AreaManagerOptionsHandle { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ReleaseModelPointer(void* block) => System.Runtime.InteropServices.NativeMemory.Free(block);

	internal static void ReleaseObserverPointer(void* block) => System.Runtime.InteropServices.NativeMemory.Free(block);
}

/// <summary>An observer's Unregister: the stand-in core keeps no observer list, so there is nothing to unregister.</summary>
internal static unsafe partial class NativeModule
{
	internal static void ResetEntityMethodRecord(NativeInterop.NativeRecord50* block) => NativeBlock.Reset(block);

	internal static void ResetObserverRecord(NativeInterop.Blob16N50* block) => NativeBlock.Reset(block);

	internal static void ResetValueObserverRecord(NativeInterop.Blob16N11* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionTypeRecord(NativeInterop.NativeRecord51* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionObserverRecord(NativeInterop.Blob16N51* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionValueObserverRecord(NativeInterop.Blob16N12* block) => NativeBlock.Reset(block);

	internal static void UnregisterChildObserver(ManagedUI.Interop.AreaEntityHandle* observer) { }
}

/// <summary>UnregisterAreaSelectionValuesObserver and UnregisterAreaSmoothingValuesObserver unregister a values observer: the stand-in core keeps no observer list, so there is nothing to unregister.</summary>
internal partial class Module1
{
	internal static unsafe void ResetAreaSmoothingMethod(NativeInterop.NativeRecord52* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetAreaSmoothingObserver(NativeInterop.Blob16N52* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetAreaSmoothingValuesObserver(NativeInterop.Blob16N13* block) => NativeBlock.Reset(block);

	internal static unsafe void UnregisterAreaSelectionValuesObserver(ManagedUI.Interop.AreaSmoothingOptionsHandle* observer) { }

	internal static unsafe void UnregisterAreaSmoothingValuesObserver(ManagedUI.Interop.AreaManagerOptionsHandle* observer) { }
}
