/*
 * Owns the native block for the modal content stack: reset hands that block and the caller's stack
 * pointer to NativeMethods.ResetModalStack, and Dispose or the finalizer frees the block through
 * NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native modal content stack pointer.
/// </summary>
public sealed partial class ModalStackHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_117* pPtr;

	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeModalContentStack* ptr)
	{
		NativeMethods.ResetModalStack(pPtr, ptr);
		// KeepAlive keeps the finalizer from freeing the block while the native call still uses
		// it.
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

	~ModalStackHandle()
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
