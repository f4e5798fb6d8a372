/*
 * Owns the native block for the model observer: reset hands that block and the caller's observer
 * pointer to NativeMethods.ResetModelObserver, and Dispose or the finalizer frees the block
 * through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native model observer pointer.
/// </summary>
public sealed partial class ModelObserverHandle6 : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_119* pPtr;

	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeModelObserver* ptr)
	{
		NativeMethods.ResetModelObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	private void Dispose(bool disposing)
	{
		// Both branches free the same block; they differ only in whether explicit Dispose or the
		// finalizer reached them.
		if(disposing)
			DestroyNative();
		else
			FinalizeNative();
	}

	~ModelObserverHandle6()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
