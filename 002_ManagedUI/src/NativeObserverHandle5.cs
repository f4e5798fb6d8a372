/*
 * Owns a pointer to an opaque native block for the observer. reset passes it, together with a new
 * observer reference, to NativeModule.ResetObserverPointer, and both Dispose paths free the block
 * with NativeBlock.Free.
 */
using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObserverHandle5 : IDisposable
{
private unsafe OpaqueBlock16V* pPtr;
unsafe void public_Dispose()
{
	NativeBlock.Free(ref this.pPtr);
}
unsafe void dtor()
{
	NativeBlock.Free(ref this.pPtr);
}
unsafe public void reset(ManagedUI.Interop.NativeObserverRef* ptr)
{
	NativeModule.ResetObserverPointer(this.pPtr, ptr);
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
