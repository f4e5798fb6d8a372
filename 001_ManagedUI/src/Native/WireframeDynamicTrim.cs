namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe dynamic trim manager.</summary>
	public unsafe struct NativeRecord104 { public global::IWireframeDynamicTrimManager* Target; public void* Count; }

	/// <summary>The smart pointer to the dynamic trim dialog's model observer.</summary>
	public unsafe struct Blob16N70 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable trim method.</summary>
	public unsafe struct NativeRecord103 { public global::IWireframeDynamicTrimManager.IEditableTrimMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable trim method's observer.</summary>
	public unsafe struct Blob16N69 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to one value of the trim method's standard or recent values: the native enum value.</summary>
	public unsafe struct NativeRecord91 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to a values observer of the editable trim method.</summary>
	public unsafe struct Blob16N19 { public ManagedUI.Interop.DynamicTrimValuesObserverSlot* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The gcroot slot of a managed values observer.</summary>
	public struct DynamicTrimValuesObserverSlot { public long Handle; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetDynamicTrimManager(NativeInterop.NativeRecord104* block) => NativeBlock.Reset(block);

	internal static void ResetDynamicTrimObserver(NativeInterop.Blob16N70* block) => NativeBlock.Reset(block);

	internal static void ResetEditableTrimMethod(NativeInterop.NativeRecord103* block) => NativeBlock.Reset(block);

	internal static void ResetEditableTrimMethodObserver(NativeInterop.Blob16N69* block) => NativeBlock.Reset(block);

	internal static void ResetValueObserver(NativeInterop.Blob16N19* block) => NativeBlock.Reset(block);

	internal static void DestroyManagedObserver(ManagedUI.Interop.DynamicTrimValuesObserverSlot* observer) => System.Runtime.InteropServices.NativeMemory.Free(observer);
}
