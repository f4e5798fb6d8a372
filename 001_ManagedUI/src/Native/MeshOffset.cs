namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh offset manager.</summary>
	public unsafe struct NativeRecord45 { public global::IMeshOffsetManager* Target; public void* Count; }

	/// <summary>The smart pointer to the offset dialog's model observer.</summary>
	public unsafe struct Blob16N45 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the offset dialog's native object.</summary>
	public unsafe struct Blob16N07 { public ManagedUI.Interop.NativeObject* Target; public void* Count; }

	/// <summary>The smart pointer to the offset manager's editable method type.</summary>
	public unsafe struct NativeRecord44 { public global::IMeshOffsetManager.IEditableMethodType* Target; public void* Count; }

	/// <summary>The smart pointer to the method type's model observer.</summary>
	public unsafe struct Blob16N44 { public void* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>A native object of the offset dialog that only travels as a pointer.</summary>
	public struct NativeObject { }
}

internal static unsafe partial class NativeMethods
{
	internal static void ResetNativeModel(NativeInterop.NativeRecord45* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N45* block) => NativeBlock.Reset(block);

	internal static void ResetNativeObject(NativeInterop.Blob16N07* block) => NativeBlock.Reset(block);

	internal static void ResetEditableNativeModel(NativeInterop.NativeRecord44* block) => NativeBlock.Reset(block);

	internal static void ResetEditableModelObserver(NativeInterop.Blob16N44* block) => NativeBlock.Reset(block);
}
