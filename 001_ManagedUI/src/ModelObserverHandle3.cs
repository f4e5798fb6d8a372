/*
 * Owns one native block, allocated with a null argument at construction and freed on Dispose, and
 * reset passes that block to Module1.ResetAreaSmoothingObserver. NativeModelViewModel holds one
 * and disposes it before its model handle.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class ModelObserverHandle3 : IDisposable
{
	private unsafe Blob16N52* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe ModelObserverHandle3()
	{
		pPtr = NativeBlock.New<Blob16N52>(null);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Acts on the block pointer, so it has to run before Dispose frees the block.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetAreaSmoothingObserver(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
