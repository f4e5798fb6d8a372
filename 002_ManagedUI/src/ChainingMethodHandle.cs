/*
 * Owns a native memory block whose first pointer-sized slot holds the editable chaining-method
 * interface pointer, and hands that pointer to the view models. GetNativeModel and
 * op_MemberSelection read the same slot. reset passes the block to the native module, and Dispose
 * frees it whichever path runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Shared;
using MCCoreBase.Interop;
using NativeLayouts;

public sealed partial class ChainingMethodHandle : IDisposable
{
	private unsafe NativeBlock16_78* pPtr;

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IXformDistributeManager.IEditableChainingMethod* GetNativeModel()
	{
		// Reads the interface pointer from the start of the block. GC.KeepAlive then keeps this
		// handle reachable until the read is done.
		IntPtr result = *(IntPtr*)pPtr;
		GC.KeepAlive(this);
		return (global::IXformDistributeManager.IEditableChainingMethod*)(void*)result;
	}

	[SpecialName]
	public unsafe global::IXformDistributeManager.IEditableChainingMethod* op_MemberSelection()
	{
		IntPtr result = *(IntPtr*)pPtr;
		GC.KeepAlive(this);
		return (global::IXformDistributeManager.IEditableChainingMethod*)(void*)result;
	}

	public unsafe void reset()
	{
		NativeModule.ResetChainingMethod(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
			return;
		}
		FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
