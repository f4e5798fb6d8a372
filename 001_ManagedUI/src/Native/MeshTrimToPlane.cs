namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh trim to plane manager.</summary>
	public unsafe struct NativeRecord58 { public global::IMeshTrimToPlaneManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to plane dialog's model observer.</summary>
	public unsafe struct Blob16N58 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to plane manager's editable select method.</summary>
	public unsafe struct NativeRecord57 { public global::IMeshTrimToPlaneManager.IEditableSelectMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the select method's model observer.</summary>
	public unsafe struct Blob16N57 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the select method's standard or recent values observer.</summary>
	public unsafe struct Blob16N15 { public ManagedUI.Interop.NativeValueSet* Target; public void* Count; }

	/// <summary>The smart pointer to one select method value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord87 { public int* Value; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the select method's values lists.</summary>
	public struct NativeValueSet { }
}

internal static unsafe partial class NativeModule
{
	internal static void ResetModelPointer(NativeInterop.NativeRecord58* block) => NativeBlock.Reset(block);

	internal static void ResetObserverPointer(NativeInterop.Blob16N58* block) => NativeBlock.Reset(block);
}

/// <summary>UnregisterSelectMethodValuesObserver unregisters a values observer: the stand-in core keeps no observer list, so there is nothing to unregister.</summary>
internal partial class Module1
{
	internal static unsafe void ResetPlaneSelectMethod(NativeInterop.NativeRecord57* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPlaneSelectMethodObserver(NativeInterop.Blob16N57* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPlaneSelectValuesObserver(NativeInterop.Blob16N15* block) => NativeBlock.Reset(block);

	internal static unsafe void UnregisterSelectMethodValuesObserver(ManagedUI.Interop.NativeValueSet* observer) { }
}
