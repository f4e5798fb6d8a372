/*
 * Wraps native memory blocks in disposable managed objects. EditableNativeModelPtr holds a record
 * whose first pointer-sized slot is read as the editable method interface pointer.
 * EditableModelObserverPtr holds an observer block that can only be reset or freed. Both free
 * their block through NativeBlock.Free on the disposing and the non-disposing path alike.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public sealed partial class EditableNativeModelPtr : System.IDisposable
{
	private unsafe NativeInterop.NativeRecord44* m_InfoObj;
	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref this.m_InfoObj);
	}
	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref this.m_InfoObj);
	}
	public unsafe IMeshOffsetManager.IEditableMethodType* get()
	{
		// Reads the pointer stored at the start of the record, so the record must still be
		// allocated. KeepAlive stops this wrapper from being collected before the read completes.
		IMeshOffsetManager.IEditableMethodType* temp0 = *((IMeshOffsetManager.IEditableMethodType**) m_InfoObj);
		GC.KeepAlive(this);
		return temp0;
	}
	[SpecialName]
	public unsafe IMeshOffsetManager.IEditableMethodType* op_MemberSelection()
	{
		IMeshOffsetManager.IEditableMethodType* temp0 = *((IMeshOffsetManager.IEditableMethodType**) m_InfoObj);
		GC.KeepAlive(this);
		return temp0;
	}
	public unsafe void reset()
	{
		NativeMethods.ResetEditableNativeModel(m_InfoObj);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		// SuppressFinalize follows the explicit free, so the runtime will not also run a finalizer
		// for an object already released.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
public sealed partial class EditableModelObserverPtr : System.IDisposable
{
	private unsafe NativeInterop.Blob16N44* m_NativePtr;
	private unsafe void DestroyNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	private unsafe void FinalizeNative()
	{
		NativeBlock.Free(ref this.m_NativePtr);
	}
	public unsafe void reset()
	{
		NativeMethods.ResetEditableModelObserver(m_NativePtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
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
