namespace NativeInterop
{
	/// <summary>The smart pointer to the mesh explode manager.</summary>
	public unsafe struct NativeRecord34 { public global::IMeshExplodeMeshManager* Target; public void* Count; }

	/// <summary>The smart pointer to the explode dialog's model observer.</summary>
	public unsafe struct Blob16N34 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the explode dialog's editable result method.</summary>
	public unsafe struct NativeRecord33 { public global::IMeshExplodeMeshManager.IEditableResultMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the result method's model observer.</summary>
	public unsafe struct Blob16N33 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the result method's standard or recent values.</summary>
	public unsafe struct NativeRecord132 { public global::NativeTarget* Target; public void* Count; }

	/// <summary>The smart pointer to one native result method value (the enum as int).</summary>
	public unsafe struct NativeRecord72 { public int* Target; public void* Count; }
}

/// <summary>The native observer of the explode result method's value collections.</summary>
public struct NativeTarget { }

internal static unsafe partial class NativeMethods
{
	internal static void ResetMeshManager(NativeInterop.NativeRecord34* block) => NativeBlock.Reset(block);

	internal static void ResetModelObserver(NativeInterop.Blob16N34* block) => NativeBlock.Reset(block);

	internal static void ResetEditableResultMethod(NativeInterop.NativeRecord33* block) => NativeBlock.Reset(block);

	internal static void ResetResultMethodObserver(NativeInterop.Blob16N33* block) => NativeBlock.Reset(block);

	/// <summary>The handle's reset() releases the held observer: the block stays the handle's until its Dispose frees it.</summary>
	internal static void ReleaseTargetPointer(void* block) => NativeBlock.Reset(block);

	internal static void DetachObserver(NativeTarget* observer) => NativeBlock.Reset(observer);
}
