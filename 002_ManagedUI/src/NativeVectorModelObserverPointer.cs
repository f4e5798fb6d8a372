/*
 * Holds a native block made by NativeBlock.New with a null argument and frees it on disposal;
 * reset forwards the block and a caller's vector observer state pointer to
 * Module1.ResetLineDirectionMethodObserver.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeVectorModelObserverPointer : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16E* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public unsafe NativeVectorModelObserverPointer()
	{
		pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16E>(null);
	}

	private unsafe void ReleaseObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeObserver()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe void reset(ManagedUI.Interop.NativeVectorModelObserverState* ptr)
	{
		Module1.ResetLineDirectionMethodObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Both branches end in NativeBlock.Free on the same field, so release does not depend on which
	/// path runs.
	/// </summary>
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
