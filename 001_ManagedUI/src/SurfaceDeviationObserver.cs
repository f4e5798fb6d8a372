/*
 * Owns a NativeInterop.Blob16N66 block that NativeBlock.New allocates and NativeBlock.Free
 * releases on either dispose path; reset hands the block to NativeModule.
 * SurfaceDeviationViewModelBase creates one per instance and disposes it before its analysis
 * handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceDeviationObserver : IDisposable
{
	private unsafe NativeInterop.Blob16N66* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe SurfaceDeviationObserver()
	{
		pPtr = NativeBlock.New<NativeInterop.Blob16N66>(null);
	}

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
		// Passes the block pointer to NativeModule.
		NativeModule.ResetSurfaceDeviationObserver(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Either branch frees the same block through NativeBlock.Free.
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
