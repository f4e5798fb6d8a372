/*
 * Owns a native block for a chaining observer. reset hands that block, together with an observer
 * pointer from the caller, to the native module. Dispose frees the block on either path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using ManagedUI.Shared;
using MCCoreBase.Interop;
using NativeLayouts;

public sealed partial class ChainingObserverHandle : IDisposable
{
	private unsafe OpaqueBlock16K* pPtr;

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ChainingObserverNative* ptr)
	{
		NativeModule.ResetChainingObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Both branches release the same block, so the disposing flag does not change what is freed.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
			return;
		}
		FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
