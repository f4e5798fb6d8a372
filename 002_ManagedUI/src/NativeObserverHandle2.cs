/*
 * Owns a native block for a model observer. reset passes the block and an observer pointer to
 * Module1.ResetBreakManyPiecesObserver, and Dispose frees the block.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeObserverHandle2 : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_134* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeObserverHandle2()
	{
		this.pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_134>(null);
	}

	private unsafe void ReleaseObserver()
	{
		// The field goes by ref so NativeBlock.Free can overwrite it.
		global::NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizeObserver()
	{
		global::NativeBlock.Free(ref this.pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeModelObserver2* ptr)
	{
		Module1.ResetBreakManyPiecesObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}


	[HandleProcessCorruptedStateExceptions]
	protected  void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The managed and finalizer branches both end in NativeBlock.Free on the same field.
		if (disposing)
		{
			ReleaseObserver();
			return;
		}
		FinalizeObserver();
	}

	public  void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
