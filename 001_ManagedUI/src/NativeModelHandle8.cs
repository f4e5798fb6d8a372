/*
 * Owns a native block allocated by NativeBlock.New from the dynamic manager pointer and released
 * by NativeBlock.Free on either dispose path. GetNativeModel and op_MemberSelection both read the
 * block's first pointer-sized slot as the model pointer, and reset hands the block to
 * NativeMethods.ResetNativeModel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeModelHandle8: IDisposable
{
	private unsafe NativeRecord116* pPtr;

	public unsafe NativeModelHandle8(IXformDynamicManager* dynamicManager)
	{
		pPtr = NativeBlock.New<NativeRecord116>(dynamicManager);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IXformDynamicManager* GetNativeModel()
	{
		IXformDynamicManager* model = *(IXformDynamicManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	[SpecialName]
	public unsafe IXformDynamicManager* op_MemberSelection()
	{
		IXformDynamicManager* model = *(IXformDynamicManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetNativeModel(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			DestroyHandle();
		else
			FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
} // class NativeModelHandle8
