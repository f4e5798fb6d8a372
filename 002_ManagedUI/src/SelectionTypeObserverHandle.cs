/*
 * Holds a pointer to a native block for a selection-type observer. reset hands that block and a
 * SelectionTypeModelObserver pointer to NativeMethods, and Dispose releases the block through
 * NativeBlock.Free on either path.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class SelectionTypeObserverHandle
	: IDisposable
{
	public void reset(global::ManagedUI.Interop.SelectionTypeModelObserver* ptr)
	{
		NativeMethods.ResetSelectionTypeObserver(pPtr, ptr);
		global::System.GC.KeepAlive(this);
	}
	private global::NativeLayouts.NativeBlock16_118* pPtr;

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
		// Cleanup and Cleanup_impl have the same body, so both dispose paths free pPtr.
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
