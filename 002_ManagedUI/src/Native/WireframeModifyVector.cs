namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe modify vector manager.</summary>
	public unsafe struct NativeBlock16_73 { public global::IWireframeModifyVectorManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify vector dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16F { public ManagedUI.Interop.NativeModelObserverState* Target; public void* Count; }

	/// <summary>The smart pointer to the dialog's editable line direction.</summary>
	public unsafe struct NativeBlock16_72 { public global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable line direction's observer.</summary>
	public unsafe struct OpaqueBlock16E { public ManagedUI.Interop.NativeVectorModelObserverState* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the modify vector dialog's model.</summary>
	public struct NativeModelObserverState { }

	/// <summary>The native observer of the editable line direction.</summary>
	public struct NativeVectorModelObserverState { }
}

internal partial class Module1
{
	internal static unsafe void ResetModifyVectorManager(NativeLayouts.NativeBlock16_73* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetLineDirectionMethod(NativeLayouts.NativeBlock16_72* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetModifyVectorObserver(NativeLayouts.OpaqueBlock16F* block, ManagedUI.Interop.NativeModelObserverState* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetLineDirectionMethodObserver(NativeLayouts.OpaqueBlock16E* block, ManagedUI.Interop.NativeVectorModelObserverState* observer) => NativeBlock.Reset(block, observer);
}
