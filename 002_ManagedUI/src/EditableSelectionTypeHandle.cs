/*
 * Wraps a native memory block whose first pointer-sized slot holds an IEditableSelectionType
 * pointer. Two getters read that slot, reset hands the block to NativeMethods, and Dispose frees
 * the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class EditableSelectionTypeHandle
	: IDisposable
{
	public IMeshRefineManager.IEditableSelectionType* GetEditableSelectionType()
	{
		// Treats the start of the block as a pointer to the interface pointer and dereferences it
		// with no null check, so pPtr must still refer to a live block.
		var rawValue = *(IMeshRefineManager.IEditableSelectionType**)pPtr;
		global::System.GC.KeepAlive(this);
		return rawValue;
	}
	[SpecialName]
	public IMeshRefineManager.IEditableSelectionType* op_MemberSelection()
	{
		// Performs the same read as GetEditableSelectionType, so both return the same value for
		// the same block.
		var rawValue = *(IMeshRefineManager.IEditableSelectionType**)pPtr;
		global::System.GC.KeepAlive(this);
		return rawValue;
	}
	public void reset()
	{
		NativeMethods.ResetEditableSelectionType(pPtr);
		global::System.GC.KeepAlive(this);
	}
	private global::NativeLayouts.NativeBlock16_41* pPtr;

	private void Cleanup()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void Cleanup_impl()
	{
		NativeBlock.Free(ref pPtr);
	}

	#region Construction and Destruction
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Cleanup();
		}
		else
		{
			Cleanup_impl();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
	#endregion
}
