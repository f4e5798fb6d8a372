/*
 * Owns an unmanaged block allocated with NativeBlock.New and frees it on either dispose path;
 * reset passes the same block to NativeModule.ResetNativeObserver.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeObserverHandle6 : IDisposable
{
	private unsafe Blob16N84* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeObserverHandle6()
	{
		pPtr = NativeBlock.New<Blob16N84>(null);
	}

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset()
	{
		NativeModule.ResetNativeObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Unlike ViewModelBase6, this Dispose also frees its block on the finalization path.
		if (disposing)
		{
			DisposeManaged();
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
