using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverPointer : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16F* pPtr;

	/// <summary>
	/// Passes the new observer state to the native block, which replaces the pointer it held
	/// before.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.NativeModelObserverState* ptr)
	{
		Module1.ocd(pPtr, ptr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Disposing and finalizing call different native helpers.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			srv();
		}
		else
		{
			sru();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
