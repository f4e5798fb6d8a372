/*
 * Holds a NativeInterop.Blob16N62 block, passes it to NativeModule on reset and frees it through
 * NativeBlock.Free on dispose. SurfaceNormalSetViewModelBase disposes it before its manager
 * handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceNormalSetObserver : IDisposable
{
	private unsafe NativeInterop.Blob16N62* pPtr;

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		NativeModule.ResetSurfaceNormalSetObserver(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Either flag value frees the same block.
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
