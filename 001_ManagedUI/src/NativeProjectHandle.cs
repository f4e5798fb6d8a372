/*
 * Wraps a native block whose first pointer-sized slot holds the project manager pointer passed to
 * the constructor. GetProject and op_MemberSelection read that slot back. Both disposal paths free
 * the block through NativeBlock.Free.
 */
using Manage = ManagedUI;
using Stl = NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed unsafe partial class NativeProjectHandle : IDisposable
{
	private Stl.NativeRecord120* pPtr;

	public NativeProjectHandle(IXformProjectManager* projectManager)
	{
		pPtr = NativeBlock.New<Stl.NativeRecord120>(projectManager);
	}

	private void OnDispose()
	{
		NativeBlock.Free(ref pPtr);
	}

	private void OnFinalize()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Reinterprets the record's first pointer-sized slot as the project pointer, so it must only
	/// be called before Dispose frees the block.
	/// </summary>
	public IXformProjectManager* GetProject() { IXformProjectManager* result = *(IXformProjectManager**)pPtr; GC.KeepAlive(this); return result; }
	[System.Runtime.CompilerServices.SpecialName]
	public IXformProjectManager* op_MemberSelection() { IXformProjectManager* result = *(IXformProjectManager**)pPtr; GC.KeepAlive(this); return result; }
	/// <summary>
	/// Forwards to Module1.ResetProjectManager with the record pointer.
	/// </summary>
	public void reset() { Module1.ResetProjectManager(pPtr); GC.KeepAlive(this); }

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		// The managed and finalizer paths both end in the same NativeBlock.Free call.
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
