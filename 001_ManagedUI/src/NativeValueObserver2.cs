/*
 * Wraps a native block whose first eight bytes hold a value entry address, which
 * op_MemberSelection returns. SelectableValueViewModelBase passes that address to DetachValueEntry
 * before it calls reset. Both disposal paths free the block.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class NativeValueObserver2 : IDisposable
{
	private unsafe Blob16N20* pPtr;

	private unsafe void ReleaseNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	[SpecialName]
	public unsafe NativeValueEntry* op_MemberSelection()
	{
		// The address is read fresh from the start of the block on each call.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (NativeValueEntry*)result;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetValueObserver(pPtr);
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
