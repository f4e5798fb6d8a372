/*
 * Owns the native block holding the IMeshTrimToPlaneManager pointer that NotifyingViewModelBase
 * wraps. GetModelPointer and op_MemberSelection read that pointer back from the start of the
 * block, and reset passes the block to Module1.ResetTrimToPlaneManager. Both the dispose and
 * finalize paths free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeTrimToPlaneModelHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_51* pPtr;

	public unsafe NativeTrimToPlaneModelHandle(IMeshTrimToPlaneManager* trimToPlaneManager)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_51>(trimToPlaneManager);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshTrimToPlaneManager* GetModelPointer()
	{
		// Reads the stored pointer as a 64-bit value at offset zero of the block, on every call.
		IMeshTrimToPlaneManager* result = (IMeshTrimToPlaneManager*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IMeshTrimToPlaneManager* op_MemberSelection()
	{
		IMeshTrimToPlaneManager* result = (IMeshTrimToPlaneManager*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetTrimToPlaneManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
