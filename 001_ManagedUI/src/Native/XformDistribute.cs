using System.Runtime.CompilerServices;

namespace NativeInterop
{
	/// <summary>The smart pointer to the Xform distribute manager.</summary>
	public unsafe struct NativeRecord115 { public global::IXformDistributeManager* Target; public void* Count; }

	/// <summary>The smart pointer to the distribute dialog's model observer.</summary>
	public unsafe struct Blob16N81 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable distribution method.</summary>
	public unsafe struct NativeRecord114 { public global::IXformDistributeManager.IEditableDistributionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable distribution method's observer.</summary>
	public unsafe struct Blob16N80 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the distribution method's standard or recent values.</summary>
	public unsafe struct Blob16N22 { public ManagedUI.Interop.XformBridgeRef* Target; public void* Count; }

	/// <summary>The smart pointer to the manager's editable chaining method; reset zeroes the held pointer.</summary>
	public unsafe struct NativeRecord113
	{
		public global::IXformDistributeManager.IEditableChainingMethod* Target; public void* Count;

		public void reset() => NativeBlock.Reset(Unsafe.AsPointer(ref this));
	}

	/// <summary>The smart pointer to the editable chaining method's observer; reset zeroes the held pointer.</summary>
	public unsafe struct Blob16N79
	{
		public void* Target; public void* Count;

		public void reset() => NativeBlock.Reset(Unsafe.AsPointer(ref this));
	}

	/// <summary>The smart pointer to an observer of the chaining method's standard or recent values; reset zeroes the held pointer.</summary>
	public unsafe struct Blob16N21
	{
		public ManagedUI.Interop.NativeValuesTarget* Target; public void* Count;

		public void reset() => NativeBlock.Reset(Unsafe.AsPointer(ref this));
	}

	/// <summary>The smart pointer to one distribution method value that a values observer reports.</summary>
	public unsafe struct NativeRecord94 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to one chaining method value that a values observer reports.</summary>
	public unsafe struct NativeRecord93 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the distribution method's standard or recent values.</summary>
	public struct XformBridgeRef
	{
		/// <summary>The stand-in core reports no values, so the observer has no collection entries to clear.</summary>
		public void ClearObservableCollection() { }
	}

	/// <summary>The native observer of the chaining method's standard or recent values.</summary>
	public struct NativeValuesTarget
	{
		/// <summary>The stand-in core reports no values, so the observer has no collection entries to clear.</summary>
		public void ClearObservableCollection() { }
	}
}

internal static unsafe partial class DrabeVexWrappers
{
	internal static void __void_NativeXformDistributeManager__reset(NativeInterop.NativeRecord115* block) => NativeBlock.Reset(block);

	internal static void __void_NativeSmartPtrToNativeXformDistributeManager__reset(NativeInterop.Blob16N81* block) => NativeBlock.Reset(block);

	internal static void __void_NativeEditableDistributionMethod__reset(NativeInterop.NativeRecord114* block) => NativeBlock.Reset(block);

	internal static void __void_NativeSmartPtrToNativeEditableDistributionMethod__reset(NativeInterop.Blob16N80* block) => NativeBlock.Reset(block);

	internal static void __void_ObserverImpl_2820598d__reset(NativeInterop.Blob16N22* block) => NativeBlock.Reset(block);
}
