namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform rectangular array manager.</summary>
	public unsafe struct NativeBlock16_86 { public global::IXformRectangularArrayManager* Target; public void* Count; }

	/// <summary>The smart pointer to the rectangular array dialog's model observer.</summary>
	public unsafe struct OpaqueBlock16S { public ManagedUI.Interop.NativeObserverCallback* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the rectangular array dialog's model.</summary>
	public struct NativeObserverCallback { }
}

internal partial class Module1
{
	internal static unsafe void ResetRectangularArrayManager(NativeLayouts.NativeBlock16_86* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetRectangularArrayObserver(NativeLayouts.OpaqueBlock16S* block, ManagedUI.Interop.NativeObserverCallback* observer) => NativeBlock.Reset(block, observer);
}
