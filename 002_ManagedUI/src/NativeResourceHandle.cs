/*
 * Owns a native block that reset links to an OffsetEntityModelObserver through Module1, and frees
 * that block on either dispose path.
 */
using global::System;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeResourceHandle : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16Q* pPtr;

	private unsafe void ReleaseObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Passes the owned block and the new observer pointer to Module1. KeepAlive holds this handle
	/// until that call returns.
	/// </summary>
	public unsafe void reset(OffsetEntityModelObserver* ptr)
	{
		Module1.ResetOffsetEntityObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseObserver();
			return;
		}
		FinalizeObserver();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
