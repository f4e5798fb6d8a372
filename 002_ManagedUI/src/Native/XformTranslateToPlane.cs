namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform translate to plane manager.</summary>
	public unsafe struct NativeBlock16_92 { public global::IXformTranslateToPlaneManager* Target; public void* Count; }

	/// <summary>The smart pointer to the translate to plane dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16Y { public global::NativeTarget* Target; public void* Count; }
}

/// <summary>The native observer of the translate to plane dialog's model.</summary>
public struct NativeTarget { }

internal static unsafe partial class NativeMethods
{
	internal static void ResetTranslateToPlaneManager(NativeLayouts.NativeBlock16_92* block) => NativeBlock.Reset(block);

	internal static void ResetNativeTarget(NativeLayouts.OpaqueBlock16Y* block, global::NativeTarget* target) => NativeBlock.Reset(block, target);
}
