using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeVectorModelObserverPointer : IDisposable
{
	private unsafe NativeLayouts.OpaqueBlock16E* pPtr;

	/// <summary>
	/// Gives the observer state to the native block, which replaces the pointer it held before.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.NativeVectorModelObserverState* ptr)
	{
		Module1.oce(pPtr, ptr);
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
			ssh();
		}
		else
		{
			ssg();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
