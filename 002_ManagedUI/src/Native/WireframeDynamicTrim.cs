namespace NativeLayouts
{
	/// <summary>The smart pointer to the Wireframe dynamic trim manager.</summary>
	public unsafe struct NativeBlock16_69 { public global::IWireframeDynamicTrimManager* Target; public void* Count; }

	/// <summary>The smart pointer to the dynamic trim dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16B { public ManagedUI.Interop.DynamicTrimObserverTarget* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable trim method.</summary>
	public unsafe struct NativeBlock16_68 { public global::IWireframeDynamicTrimManager.IEditableTrimMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable trim method's observer.</summary>
	public unsafe struct OpaqueBlock16A { public ManagedUI.Interop.NativeModelData2* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the dynamic trim dialog's model.</summary>
	public struct DynamicTrimObserverTarget { }

	/// <summary>The native observer of the editable trim method.</summary>
	public struct NativeModelData2 { }
}

internal partial class Module1
{
	internal static unsafe void ResetDynamicTrimManager(NativeLayouts.NativeBlock16_69* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDynamicTrimObserver(NativeLayouts.OpaqueBlock16B* block, ManagedUI.Interop.DynamicTrimObserverTarget* observer) => NativeBlock.Reset(block, observer);
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetTrimMethodPointer(NativeLayouts.NativeBlock16_68* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserverPointer(NativeLayouts.OpaqueBlock16A* block, ManagedUI.Interop.NativeModelData2* observer) => NativeBlock.Reset(block, observer);
}
