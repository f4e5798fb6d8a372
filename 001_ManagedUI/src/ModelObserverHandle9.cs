/*
 * Owns a native memory block for a model observer. The constructor allocates the block empty, and
 * reset passes it to the native module for release. Both disposal paths free the block through
 * NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class ModelObserverHandle9 : IDisposable
{
	public unsafe void reset()
	{
		NativeModule.ReleaseModelObserver(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyHandle();
			return;
		}
		// The finalizer path frees the block exactly as the dispose path does.
		this.FinalizeHandle();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe Blob16N91* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe ModelObserverHandle9()
	{
		this.pPtr = NativeBlock.New<Blob16N91>(null);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref this.pPtr);
	}
}
