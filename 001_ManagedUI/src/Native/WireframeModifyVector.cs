namespace NativeInterop
{
	/// <summary>The smart pointer to the Wireframe modify vector manager.</summary>
	public unsafe struct NativeRecord108 { public global::IWireframeModifyVectorManager* Target; public void* Count; }

	/// <summary>The smart pointer to the modify vector dialog's model observer.</summary>
	public unsafe struct Blob16N74 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the dialog's editable line direction.</summary>
	public unsafe struct NativeRecord107 { public global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the editable line direction's observer.</summary>
	public unsafe struct Blob16N73 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the line direction's standard or recent values.</summary>
	public unsafe struct Blob16N20 { public ManagedUI.Interop.NativeValueEntry* Target; public void* Count; }

	/// <summary>One of the line direction's standard or recent values: the enum as int.</summary>
	public struct NativeRecord92 { public int Value; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of a value list; the first field is the list it is attached to.</summary>
	public unsafe struct NativeValueEntry { public void* Target; }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetVectorManagerPointer(NativeInterop.NativeRecord108* block) => NativeBlock.Reset(block);

	internal static void ResetVectorModelObserverPointer(NativeInterop.Blob16N74* block) => NativeBlock.Reset(block);

	internal static void ResetLineDirectionMethodPointer(NativeInterop.NativeRecord107* block) => NativeBlock.Reset(block);

	internal static void ResetLineDirectionObserverPointer(NativeInterop.Blob16N73* block) => NativeBlock.Reset(block);

	internal static void ResetValueObserver(NativeInterop.Blob16N20* block) => NativeBlock.Reset(block);

	internal static void DetachValueEntry(ManagedUI.Interop.NativeValueEntry* entry) => NativeBlock.Reset(entry);
}
