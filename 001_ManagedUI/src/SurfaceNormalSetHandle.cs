/*
 * Holds a NativeInterop.NativeRecord96 block and returns the normal-set manager pointer stored at
 * its start. Disposal frees the block through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceNormalSetHandle : IDisposable
{
	private unsafe NativeInterop.NativeRecord96* pPtr;

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe ISurfaceNormalSetManager* GetNativeManager()
	{
		// Dereferences the block's first pointer-sized slot;
		// SurfaceNormalSetViewModelBase.RawNativeModel reads through this on every access.
		return *(ISurfaceNormalSetManager**)pPtr;
	}

	public unsafe ISurfaceNormalSetManager* op_MemberSelection()
	{
		return *(ISurfaceNormalSetManager**)pPtr;
	}

	public unsafe void reset()
	{
		// Hands the block pointer, not the manager pointer, to NativeModule.
		NativeModule.ResetSurfaceNormalSetManager(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the same block.
		if (disposing)
		{
			DisposeNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
