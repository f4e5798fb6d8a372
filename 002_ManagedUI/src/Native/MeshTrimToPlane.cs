namespace NativeLayouts
{
	/// <summary>The smart pointer to the Mesh trim to plane manager.</summary>
	public unsafe struct NativeBlock16_51 { public global::IMeshTrimToPlaneManager* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to plane dialog's model observer.</summary>
	public unsafe struct NativeBlock16_128 { public ManagedUI.Interop.NativeModelObserver* Target; public void* Count; }

	/// <summary>The smart pointer to the trim to plane manager's editable select method.</summary>
	public unsafe struct NativeBlock16_50 { public global::IMeshTrimToPlaneManager.IEditableSelectMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the select method's model observer.</summary>
	public unsafe struct NativeBlock16_127 { public ManagedUI.Interop.NativeSelectObserver* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the select method's model.</summary>
	public struct NativeSelectObserver { }
}

internal partial class Module1
{
	internal static unsafe void ResetTrimToPlaneManager(NativeLayouts.NativeBlock16_51* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetTrimToPlaneObserver(NativeLayouts.NativeBlock16_128* block, ManagedUI.Interop.NativeModelObserver* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetTrimToPlaneSelectMethod(NativeLayouts.NativeBlock16_50* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetTrimToPlaneSelectMethodObserver(NativeLayouts.NativeBlock16_127* block, ManagedUI.Interop.NativeSelectObserver* observer) => NativeBlock.Reset(block, observer);
}
