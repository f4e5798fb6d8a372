namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh refine manager.</summary>
	public unsafe struct NativeRecord49 { public global::IMeshRefineManager* Target; public void* Count; }

	/// <summary>The smart pointer to the refine dialog's model observer.</summary>
	public unsafe struct Blob16N49 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable entity method.</summary>
	public unsafe struct NativeRecord47 { public global::IMeshRefineManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct Blob16N47 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable calculation type.</summary>
	public unsafe struct NativeRecord46 { public global::IMeshRefineManager.IEditableCalculationType* Target; public void* Count; }

	/// <summary>The smart pointer to the calculation type's model observer.</summary>
	public unsafe struct Blob16N46 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the refine manager's editable selection type.</summary>
	public unsafe struct NativeRecord48 { public global::IMeshRefineManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct Blob16N48 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's standard or recent values observer.</summary>
	public unsafe struct Blob16N09 { public ManagedUI.Interop.FaceRef* Target; public void* Count; }

	/// <summary>The smart pointer to the calculation type's standard or recent values observer.</summary>
	public unsafe struct Blob16N08 { public ManagedUI.Interop.CellRef* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's standard or recent values observer.</summary>
	public unsafe struct Blob16N10 { public ManagedUI.Interop.NativeSelectionCollection* Target; public void* Count; }

	/// <summary>The smart pointer to one calculation type value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord80 { public int* Value; public void* Count; }

	/// <summary>The smart pointer to one entity method value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord81 { public int* Value; public void* Count; }

	/// <summary>The smart pointer to one selection type value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord82 { public int* Value; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the entity method's values lists.</summary>
	public struct FaceRef { }

	/// <summary>The native observer of the calculation type's values lists.</summary>
	public struct CellRef { }

	/// <summary>The native observer of the selection type's values lists.</summary>
	public struct NativeSelectionCollection { }
}

internal partial class Module1
{
	internal static unsafe void ResetRefineManager(NativeInterop.NativeRecord49* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetRefine(NativeInterop.Blob16N49* block) => NativeBlock.Reset(block);
}

/// <summary>Detach and Release of an observer: the stand-in core keeps no observer list, so there is nothing to unregister.</summary>
internal static unsafe partial class NativeMethods
{
	internal static void ResetEntityMethodPointer(NativeInterop.NativeRecord47* block) => NativeBlock.Reset(block);

	internal static void ResetObserverPointer(NativeInterop.Blob16N47* block) => NativeBlock.Reset(block);

	internal static void ResetValueListPointer(NativeInterop.Blob16N09* block) => NativeBlock.Reset(block);

	internal static void ReleaseValueListObserver(ManagedUI.Interop.FaceRef* observer) { }

	internal static void ResetCalculationTypePointer(NativeInterop.NativeRecord46* block) => NativeBlock.Reset(block);

	internal static void ResetValuePointer(NativeInterop.Blob16N46* block) => NativeBlock.Reset(block);

	internal static void ResetCalculationValuesObserver(NativeInterop.Blob16N08* block) => NativeBlock.Reset(block);

	internal static void DetachCalculationValuesObserver(ManagedUI.Interop.CellRef* observer) { }

	internal static void ResetSelectionNativeModel(NativeInterop.NativeRecord48* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionModelObserver(NativeInterop.Blob16N48* block) => NativeBlock.Reset(block);

	internal static void ResetSelectionValuesObserver(NativeInterop.Blob16N10* block) => NativeBlock.Reset(block);

	internal static void DetachSelectionValuesObserver(ManagedUI.Interop.NativeSelectionCollection* observer) { }
}
