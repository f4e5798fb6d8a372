/*
 * Owns a native block created with a null observer. Callers can install an observer later through
 * reset, which passes the block and the new observer pointer to Module1.ResetTrimToPlaneObserver.
 * Both the dispose and finalize paths free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_128* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeModelObserverHandle()
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_128>(null);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeModelObserver* ptr)
	{
		Module1.ResetTrimToPlaneObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
