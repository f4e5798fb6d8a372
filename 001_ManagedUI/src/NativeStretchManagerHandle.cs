/*
 * Keeps a native stretch manager pointer inside a native block. The constructor stores the pointer
 * there, and GetModel and op_MemberSelection both read it back from the block's first
 * pointer-sized slot. reset hands the block to the native module for release. Disposal, whether
 * explicit or through finalization, frees the block itself.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeStretchManagerHandle : IDisposable
{
	public unsafe IXformStretchManager* GetModel()
	{
		IXformStretchManager* result = *(IXformStretchManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe IXformStretchManager* op_MemberSelection()
	{
		IXformStretchManager* result = *(IXformStretchManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// The native release of the manager happens only here; Dispose frees the block without calling
	/// it.
	/// </summary>
	public unsafe void reset()
	{
		NativeModule.ReleaseStretchManager(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyHandle();
			return;
		}
		this.FinalizeHandle();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeRecord125* pPtr;

	public unsafe NativeStretchManagerHandle(IXformStretchManager* stretchManager)
	{
		this.pPtr = NativeBlock.New<NativeRecord125>(stretchManager);
	}

	private unsafe void DestroyHandle()
	{
		NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		NativeBlock.Free(ref this.pPtr);
	}
}
