/*
 * Owns the native block that holds the mesh refine manager pointer. GetNativeModel and
 * op_MemberSelection read that pointer, reset passes the block to
 * NativeMethods.ResetMeshRefineManager, and Dispose or the finalizer frees the block.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to the mesh refine manager.
/// </summary>
public sealed partial class MeshRefineManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_42* pPtr;

	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshRefineManager* GetNativeModel()
	{
		IMeshRefineManager* nativeModel = *(IMeshRefineManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe IMeshRefineManager* op_MemberSelection()
	{
		IMeshRefineManager* nativeModel = *(IMeshRefineManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetMeshRefineManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	private void Dispose(bool disposing)
	{
		if(disposing)
			DestroyNative();
		else
			FinalizeNative();
	}

	~MeshRefineManagerHandle()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization after Dispose(true) keeps the finalizer from freeing the block
		// a second time.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
