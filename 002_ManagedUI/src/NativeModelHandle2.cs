/*
 * Owns a native block that holds the model pointer. The constructor creates the block from the
 * given pointer, GetModel and op_MemberSelection read the pointer back from it, reset passes the
 * block to a native reset, and Dispose frees it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHandle2 : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_66* pPtr;

	public unsafe NativeModelHandle2(IWireframeBreakManyPiecesManager* nativeModel)
	{
		this.pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_66>(nativeModel);
	}

	private unsafe void ReleaseModel()
	{
		// Passes the field by ref so NativeBlock.Free can overwrite it.
		global::NativeBlock.Free(ref this.pPtr);
	}

	private unsafe void FinalizeModel()
	{
		global::NativeBlock.Free(ref this.pPtr);
	}

	public unsafe IWireframeBreakManyPiecesManager* GetModel()
	{
		// Reads the first eight bytes of the block as the model pointer; op_MemberSelection below
		// does the same.
		long result = *((long*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeBreakManyPiecesManager*)result;
	}

	public unsafe IWireframeBreakManyPiecesManager* op_MemberSelection()
	{
		long result = *((long*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeBreakManyPiecesManager*)result;
	}

	public unsafe void reset()
	{
		Module1.ResetBreakManyPiecesManager(pPtr);
		GC.KeepAlive(this);
	}


	/// <summary>
	/// True releases through ReleaseModel, false through FinalizeModel, so the managed and
	/// finalizer paths end in different native calls.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseModel();
			return;
		}
		FinalizeModel();
	}

	public  void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
