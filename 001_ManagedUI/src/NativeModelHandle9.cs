/*
 * Owns an unmanaged block that NativeBlock.New creates from a native model pointer, and hands that
 * pointer back on request. Explicit disposal and finalization both free the block through
 * NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeModelHandle9 : IDisposable
{
	private unsafe NativeRecord118* pPtr;

	public unsafe NativeModelHandle9(IXformOffsetChainsManager* offsetChainsManager)
	{
		pPtr = NativeBlock.New<NativeRecord118>(offsetChainsManager);
	}

	private unsafe void DisposeManaged()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IXformOffsetChainsManager* GetNativeModel()
	{
		// Reads the first pointer-sized slot of the block as the model pointer; op_MemberSelection
		// below returns the same value.
		IXformOffsetChainsManager* result = *(IXformOffsetChainsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IXformOffsetChainsManager* op_MemberSelection()
	{
		IXformOffsetChainsManager* result = *(IXformOffsetChainsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Passes the block itself, not the model pointer, to NativeModule.ResetNativeModel.
		NativeModule.ResetNativeModel(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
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
