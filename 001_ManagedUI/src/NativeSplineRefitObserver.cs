/*
 * Wraps a native block whose first eight bytes hold the address of a spline refit manager.
 * GetPointer and op_MemberSelection both read that address, reset passes the block to a native
 * call, and either disposal path frees the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeSplineRefitObserver : IDisposable
{
	private unsafe NativeRecord109* pPtr;

	private unsafe void ReleaseNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IWireframeSplineRefitManager* GetPointer()
	{
		// Reads the 64-bit value at the start of the block and returns it as a pointer. KeepAlive
		// keeps the owner reachable until the read is done.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IWireframeSplineRefitManager*)result;
	}

	[SpecialName]
	public unsafe IWireframeSplineRefitManager* op_MemberSelection()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IWireframeSplineRefitManager*)result;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetSplineRefitPointer(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
