/*
 * Owns a native block held in pPtr. reset hands the block to a native reset call, and both
 * disposal paths free it by passing it by reference to NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeSplineObserver : IDisposable
{
	private unsafe Blob16N75* pPtr;

	private unsafe void ReleaseNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Does not free the block; only Dispose does that.
	/// </summary>
	public unsafe void reset()
	{
		NativeMethods.ResetSplineObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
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
		GC.KeepAlive(this);
	}
}
