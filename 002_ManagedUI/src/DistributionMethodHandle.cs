/*
 * Owns a native memory block whose first pointer-sized slot holds the editable distribution-method
 * interface pointer, and hands that pointer to the view models. GetNativeModel and
 * op_MemberSelection read that same slot. reset passes the block to the native module, and Dispose
 * frees it whichever path runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Shared;
using MCCoreBase.Interop;
using NativeLayouts;

public sealed partial class DistributionMethodHandle : IDisposable
{
	private unsafe NativeBlock16_79* pPtr;

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IXformDistributeManager.IEditableDistributionMethod* GetNativeModel()
	{
		// Reads the interface pointer from the start of the block. GC.KeepAlive then keeps this
		// handle reachable until the read is done.
		IntPtr result = *(IntPtr*)pPtr;
		GC.KeepAlive(this);
		return (global::IXformDistributeManager.IEditableDistributionMethod*)(void*)result;
	}

	[SpecialName]
	public unsafe global::IXformDistributeManager.IEditableDistributionMethod* op_MemberSelection()
	{
		IntPtr result = *(IntPtr*)pPtr;
		GC.KeepAlive(this);
		return (global::IXformDistributeManager.IEditableDistributionMethod*)(void*)result;
	}

	public unsafe void reset()
	{
		NativeModule.ResetDistributionMethod(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Both branches free the same block through NativeBlock.Free. The flag only selects which
	/// helper performs it.
	/// </summary>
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
