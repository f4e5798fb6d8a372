/*
 * Owns a native block allocated by NativeBlock.New that holds an IEditableSelectMethod pointer.
 * GetSelectMethodPointer and op_MemberSelection both read that pointer back from the start of the
 * block. Both the dispose and finalize paths free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableSelectMethodHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_50* pPtr;

	public unsafe NativeEditableSelectMethodHandle(IMeshTrimToPlaneManager.IEditableSelectMethod* selectMethod)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_50>(selectMethod);
	}

	private unsafe void DisposeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshTrimToPlaneManager.IEditableSelectMethod* GetSelectMethodPointer()
	{
		// Reads the stored pointer as a 64-bit value at offset zero of the block.
		IMeshTrimToPlaneManager.IEditableSelectMethod* result = (IMeshTrimToPlaneManager.IEditableSelectMethod*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IMeshTrimToPlaneManager.IEditableSelectMethod* op_MemberSelection()
	{
		IMeshTrimToPlaneManager.IEditableSelectMethod* result = (IMeshTrimToPlaneManager.IEditableSelectMethod*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetTrimToPlaneSelectMethod(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the same block; NativeBlock.Free takes the field by ref.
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
