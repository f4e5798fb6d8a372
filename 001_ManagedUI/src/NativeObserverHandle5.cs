/*
 * Owns a native block that NativeBlock.New creates with a null argument and that NativeBlock.Free
 * releases on both dispose paths. reset passes the same block to NativeMethods.ResetModelObserver,
 * and the class keeps no other state.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeObserverHandle5: IDisposable
{
	private unsafe Blob16N82* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeObserverHandle5()
	{
		pPtr = NativeBlock.New<Blob16N82>(null);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		NativeMethods.ResetModelObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			DestroyHandle();
		else
			FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
} // class NativeObserverHandle5
