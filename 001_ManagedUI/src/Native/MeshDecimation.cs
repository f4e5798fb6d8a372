namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh decimation manager.</summary>
	public unsafe struct NativeRecord32 { public global::IMeshDecimationManager* Target; public void* Count; }

	/// <summary>The smart pointer to the decimation dialog's editable result method.</summary>
	public unsafe struct NativeRecord30 { public global::IMeshDecimationManager.IEditableResultMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the result method's model observer.</summary>
	public unsafe struct Blob16N30 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the decimation dialog's editable selection type.</summary>
	public unsafe struct NativeRecord31 { public global::IMeshDecimationManager.IEditableSelectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the selection type's model observer.</summary>
	public unsafe struct Blob16N31 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the result method's standard or recent values.</summary>
	public unsafe struct NativeRecord130 { public ManagedUI.Interop.ContourRef* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the selection type's standard or recent values.</summary>
	public unsafe struct NativeRecord131 { public ManagedUI.Interop.MaterialRef* Target; public void* Count; }

	/// <summary>The smart pointer to one native result method value (the enum as int).</summary>
	public unsafe struct NativeRecord70 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to one native selection type value (the enum as int).</summary>
	public unsafe struct NativeRecord71 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the result method's value collections.</summary>
	public struct ContourRef { }

	/// <summary>The native observer of the selection type's value collections.</summary>
	public struct MaterialRef { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetNativeModel(NativeInterop.NativeRecord32* block) => NativeBlock.Reset(block);

	internal static void ResetEditableResultMethod(NativeInterop.NativeRecord30* block) => NativeBlock.Reset(block);

	internal static void ResetEditableResult(NativeInterop.Blob16N30* block) => NativeBlock.Reset(block);
}

/// <summary>A handle's reset() releases the held object: the block stays the handle's until its Dispose frees it.</summary>
internal static unsafe partial class NativeModule
{
	internal static void ReleaseSelectionTypeNativeModel(NativeInterop.NativeRecord31* block) => NativeBlock.Reset(block);

	internal static void ReleaseSelectionTypeModelObserver(NativeInterop.Blob16N31* block) => NativeBlock.Reset(block);

	internal static void ReleaseSelectionTypeValuesObserver(NativeInterop.NativeRecord131* block) => NativeBlock.Reset(block);

	internal static void ReleaseResultMethodValuesObserver(NativeInterop.NativeRecord130* block) => NativeBlock.Reset(block);

	internal static void DetachSelectionTypeValuesObserver(ManagedUI.Interop.MaterialRef* observer) => NativeBlock.Reset(observer);

	internal static void DetachResultMethodValuesObserver(ManagedUI.Interop.ContourRef* observer) => NativeBlock.Reset(observer);
}
