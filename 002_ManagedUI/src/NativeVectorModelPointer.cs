/*
 * Keeps a native block built from a line-direction-method pointer and hands that pointer back on
 * request. Disposal frees the block on either path, and reset passes the block to
 * Module1.ResetLineDirectionMethod.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeVectorModelPointer : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_72* pPtr;

	public unsafe NativeVectorModelPointer(global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* nativeModel)
	{
		pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_72>(nativeModel);
	}

	private unsafe void ReleaseModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	private unsafe void FinalizeModel()
	{
		NativeBlock.Free(ref pPtr);
	}

	/// <summary>
	/// Reads the block's first 64-bit word and casts it back to the interface pointer, so whatever
	/// sits in those leading eight bytes is what callers get; GC.KeepAlive holds this wrapper alive
	/// through the read.
	/// </summary>
	public unsafe global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* GetNative()
	{
		long address = *(long*)pPtr;
		GC.KeepAlive(this);
		return (global::IWireframeModifyVectorManager.IEditableLineDirectionMethod*)address;
	}

	/// <summary>
	/// Same read as GetNative, under the special name of the -&gt; operator.
	/// </summary>
	[SpecialName]
	public unsafe global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* op_MemberSelection()
	{
		long address = *(long*)pPtr;
		GC.KeepAlive(this);
		return (global::IWireframeModifyVectorManager.IEditableLineDirectionMethod*)address;
	}

	public unsafe void reset()
	{
		Module1.ResetLineDirectionMethod(pPtr);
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
