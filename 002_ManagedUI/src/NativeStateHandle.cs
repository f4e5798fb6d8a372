/*
 * Owns a native block that is repointed through Module1.ResetSharedPointer and freed whether the
 * handle is disposed explicitly or finalized.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeStateHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_111* pPtr;

	private unsafe void ReleaseOnDispose()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	public unsafe void reset(NativeEntityState* ptr)
	{
		// KeepAlive keeps this handle, and so its block, alive until the native call returns.
		Module1.ResetSharedPointer(this.pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Once the block is freed, the runtime is told not to finalize this handle as well.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
