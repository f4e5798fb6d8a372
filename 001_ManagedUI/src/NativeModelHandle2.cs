/*
 * Holds a native block whose first pointer-sized slot stores the editable smoothing-method pointer
 * given at construction. GetNativeModel and op_MemberSelection both read that slot back, and
 * Dispose frees the block. NativeModelViewModel creates one per view model and disposes it last.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class NativeModelHandle2 : IDisposable
{
	private unsafe NativeRecord52* pPtr;

	public unsafe NativeModelHandle2(global::IMeshSmoothAreaManager.IEditableSmoothingMethod* smoothingMethod)
	{
		pPtr = NativeBlock.New<NativeRecord52>(smoothingMethod);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IMeshSmoothAreaManager.IEditableSmoothingMethod* GetNativeModel()
	{
		// Reinterprets the block as a pointer to a pointer and reads its first slot, so the result
		// is only meaningful while the block is allocated.
		return *(global::IMeshSmoothAreaManager.IEditableSmoothingMethod**)pPtr;
	}

	public unsafe global::IMeshSmoothAreaManager.IEditableSmoothingMethod* op_MemberSelection()
	{
		return *(global::IMeshSmoothAreaManager.IEditableSmoothingMethod**)pPtr;
	}

	public unsafe void reset()
	{
		Module1.ResetAreaSmoothingMethod(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
