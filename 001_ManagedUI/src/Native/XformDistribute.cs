namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform distribute manager.</summary>
	public unsafe struct NativeRecord115 { public global::IXformDistributeManager* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's model observer.</summary>
	public unsafe struct Blob16N81 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's editable distribution method.</summary>
	public unsafe struct NativeRecord114 { public global::IXformDistributeManager.IEditableDistributionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable distribution method's observer.</summary>
	public unsafe struct Blob16N80 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's bridge observer.</summary>
	public unsafe struct Blob16N22 { public ManagedUI.Interop.XformBridgeRef* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native bridge observer of the distribute dialog.</summary>
	public struct XformBridgeRef { }
}

internal static unsafe partial class DrabeVexWrappers
{
	internal static void __void_NativeXformDistributeManager__reset(NativeInterop.NativeRecord115* block) => NativeBlock.Reset(block);

	internal static void __void_NativeSmartPtrToNativeXformDistributeManager__reset(NativeInterop.Blob16N81* block) => NativeBlock.Reset(block);

	internal static void __void_NativeEditableDistributionMethod__reset(NativeInterop.NativeRecord114* block) => NativeBlock.Reset(block);

	internal static void __void_NativeSmartPtrToNativeEditableDistributionMethod__reset(NativeInterop.Blob16N80* block) => NativeBlock.Reset(block);

	internal static void __void_ObserverImpl_2820598d__reset(NativeInterop.Blob16N22* block) => NativeBlock.Reset(block);
}
