/*
 * Owns a native block created around an IWireframeModifyVectorManager pointer. It reads that
 * pointer back on demand, resets it through Module1 and frees the block on disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelPointer : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_73* pPtr;

	public unsafe NativeModelPointer(global::IWireframeModifyVectorManager* nativeModel)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_73>(nativeModel);
	}

	private unsafe void ReleaseModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	public unsafe global::IWireframeModifyVectorManager* GetNative()
	{
		// The first 8 bytes of the block are read as the pointer. GC.KeepAlive keeps this wrapper
		// reachable until that read has completed.
		long address = *(long*)pPtr;
		GC.KeepAlive(this);
		return (global::IWireframeModifyVectorManager*)address;
	}

	[SpecialName]
	public unsafe global::IWireframeModifyVectorManager* op_MemberSelection()
	{
		long address = *(long*)pPtr;
		GC.KeepAlive(this);
		return (global::IWireframeModifyVectorManager*)address;
	}

	public unsafe void reset()
	{
		// KeepAlive after the call keeps the wrapper from being collected while Module1 still
		// works on the block.
		Module1.ResetModifyVectorManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseModel();
		}
		else
		{
			FinalizeModel();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
