/*
 * Owns a pointer to a native block whose first 64-bit word holds the model pointer.
 * GetModelPointer and op_MemberSelection read that word, reset passes the block to
 * NativeModule.ResetModelPointer, and both Dispose paths free it with NativeBlock.Free.
 */
using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle4 : IDisposable
{
private unsafe NativeBlock16_89* pPtr;
unsafe void public_Dispose()
{
	NativeBlock.Free(ref this.pPtr);
}
unsafe void dtor()
{
	NativeBlock.Free(ref this.pPtr);
}
unsafe public IXformScaleManager* GetModelPointer()
{
	var pointer = (IXformScaleManager*)*(long*)this.pPtr;
	GC.KeepAlive(this);
	return pointer;
}
[SpecialName]
unsafe public IXformScaleManager* op_MemberSelection()
{
	var pointer = (IXformScaleManager*)*(long*)this.pPtr;
	GC.KeepAlive(this);
	return pointer;
}
unsafe public void reset()
{
	NativeModule.ResetModelPointer(this.pPtr);
	GC.KeepAlive(this);
}
[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
	if (disposing)
	{
		this.public_Dispose();
	}
	else
	{
		this.dtor();
	}
}
public void Dispose()
{
	this.Dispose(true);
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
}
}
