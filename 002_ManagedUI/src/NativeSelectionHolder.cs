/*
 * Owns one natively allocated block that starts with no manager pointer and later receives a
 * handle through reset; Dispose frees the block on both the managed and the finalizer path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSelectionHolder : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_126* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeSelectionHolder()
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_126>(null);
	}

	private unsafe void ReleaseObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeHandle* ptr)
	{
		// Both the block and the given handle go to Module1.ResetTrimToChainsObserver, and that
		// call decides what the block keeps of the handle.
		Module1.ResetTrimToChainsObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseObserver();
		}
		else
		{
			FinalizeObserver();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
