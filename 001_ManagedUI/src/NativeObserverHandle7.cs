using Manage = ManagedUI;
using Stl = NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed unsafe partial class NativeObserverHandle7 : IDisposable
{
	private Stl.Blob16N86* pPtr;

	/// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
	public NativeObserverHandle7()
	{
		pPtr = NativeBlock.New<Stl.Blob16N86>(null);
	}

	private void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Forwards to Module1.ResetProjectObserver with the blob pointer.
	/// </summary>
	public void reset() { Module1.ResetProjectObserver(pPtr); GC.KeepAlive(this); }

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			// Managed disposal calls OnDispose, finalization calls OnFinalize.
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
