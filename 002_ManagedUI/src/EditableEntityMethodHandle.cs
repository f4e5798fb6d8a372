/*
 * Owns a native block and hands out the editable entity method pointer stored at its start;
 * explicit Dispose or the finalizer frees the block through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to an editable entity method.
/// </summary>
public sealed partial class EditableEntityMethodHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_40* pPtr;

	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe IMeshRefineManager.IEditableEntityMethod* GetNativeModel()
	{
		// The first pointer-sized slot of the block holds the method pointer, and KeepAlive stops
		// the finalizer from freeing the block before this read finishes; op_MemberSelection
		// returns the same value.
		IMeshRefineManager.IEditableEntityMethod* nativeModel = *(IMeshRefineManager.IEditableEntityMethod**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe IMeshRefineManager.IEditableEntityMethod* op_MemberSelection()
	{
		IMeshRefineManager.IEditableEntityMethod* nativeModel = *(IMeshRefineManager.IEditableEntityMethod**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetEditableEntityMethod(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	private void Dispose(bool disposing)
	{
		if(disposing)
			DestroyNative();
		else
			FinalizeNative();
	}

	~EditableEntityMethodHandle()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
