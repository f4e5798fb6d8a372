namespace NativeLayouts
{
	/// <summary>The smart pointer to the mesh fill holes manager.</summary>
	public unsafe struct NativeBlock16_32 { public global::IMeshFillHolesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's model observer.</summary>
	public unsafe struct NativeBlock16_109 { public ManagedUI.Interop.NativeModelTarget* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable entity method.</summary>
	public unsafe struct NativeBlock16_29 { public global::IMeshFillHolesManager.IEditableEntityMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the entity method's model observer.</summary>
	public unsafe struct NativeBlock16_106 { public ManagedUI.Interop.EntityMethodObserverNative* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable calculation type.</summary>
	public unsafe struct NativeBlock16_28 { public global::IMeshFillHolesManager.IEditableCalculationType* Target; public void* Count; }

	/// <summary>The smart pointer to the calculation type's model observer.</summary>
	public unsafe struct NativeBlock16_105 { public ManagedUI.Interop.CalculationTypeObserverNative* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable projection type.</summary>
	public unsafe struct NativeBlock16_30 { public global::IMeshFillHolesManager.IEditableProjectionType* Target; public void* Count; }

	/// <summary>The smart pointer to the projection type's model observer.</summary>
	public unsafe struct NativeBlock16_107 { public ManagedUI.Interop.ProjectionObserverNative* Target; public void* Count; }

	/// <summary>The smart pointer to the fill holes dialog's editable smoothing method.</summary>
	public unsafe struct NativeBlock16_31 { public global::IMeshFillHolesManager.IEditableSmoothingMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the smoothing method's model observer.</summary>
	public unsafe struct NativeBlock16_108 { public ManagedUI.Interop.SmoothingObserverNative* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the fill holes dialog's model.</summary>
	public struct NativeModelTarget { }

	/// <summary>The native observer of the fill holes entity method.</summary>
	public struct EntityMethodObserverNative { }

	/// <summary>The native observer of the fill holes calculation type.</summary>
	public struct CalculationTypeObserverNative { }

	/// <summary>The native observer of the fill holes projection type.</summary>
	public struct ProjectionObserverNative { }

	/// <summary>The native observer of the fill holes smoothing method.</summary>
	public struct SmoothingObserverNative { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetManagerPointer(NativeLayouts.NativeBlock16_32* block) => NativeBlock.Reset(block);

	internal static void ResetModelPointer(NativeLayouts.NativeBlock16_109* block, ManagedUI.Interop.NativeModelTarget* observer) => NativeBlock.Reset(block, observer);
}

internal static unsafe partial class MultiPolygroup
{
	internal static void MultiPolygroup_AutoPtrIEditableEntityMethod_reset(NativeLayouts.NativeBlock16_29* block) => NativeBlock.Reset(block);

	internal static void MultiPolygroup_AutoPtrModelObserver_reset(NativeLayouts.NativeBlock16_106* block, ManagedUI.Interop.EntityMethodObserverNative* observer) => NativeBlock.Reset(block, observer);

	internal static void MultiPolygroup_AutoPtrIEditableCalculationType_reset(NativeLayouts.NativeBlock16_28* block) => NativeBlock.Reset(block);

	internal static void MultiPolygroup_AutoPtrCalculationTypeObserver_reset(NativeLayouts.NativeBlock16_105* block, ManagedUI.Interop.CalculationTypeObserverNative* observer) => NativeBlock.Reset(block, observer);
}

internal partial class Module1
{
	internal static unsafe void ResetNativeProjection(NativeLayouts.NativeBlock16_30* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetProjectionObserver(NativeLayouts.NativeBlock16_107* block, ManagedUI.Interop.ProjectionObserverNative* observer) => NativeBlock.Reset(block, observer);

	internal static unsafe void ResetNativeSmoothingMethod(NativeLayouts.NativeBlock16_31* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetSmoothingMethodObserver(NativeLayouts.NativeBlock16_108* block, ManagedUI.Interop.SmoothingObserverNative* observer) => NativeBlock.Reset(block, observer);
}
