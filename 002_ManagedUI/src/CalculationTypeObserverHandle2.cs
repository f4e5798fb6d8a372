/*
 * Holds a pointer to a native memory block, hands it to NativeMethods when resetting the
 * calculation-type observer, and passes it to NativeBlock.Free on either dispose path.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class CalculationTypeObserverHandle2
	: IDisposable
{
	public void reset(global::ManagedUI.Interop.CalculationTypeModelObserver* ptr)
	{
		NativeMethods.ResetCalculationTypeObserver(pPtr, ptr);
		// Keeps this wrapper reachable until the native call has returned, because pPtr is still
		// being read during that call.
		global::System.GC.KeepAlive(this);
	}
	private global::NativeLayouts.NativeBlock16_116* pPtr;

	private void Cleanup()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void Cleanup_impl()
	{
		NativeBlock.Free(ref pPtr);
	}

	#region Construction and Destruction
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Cleanup();
		}
		else
		{
			Cleanup_impl();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
	#endregion
}
