/*
 * Owns a native block created by NativeBlock.New from the point grid mode pointer it is given.
 * GetModel and op_MemberSelection both read the pointer stored in the first slot of that block, so
 * they return the same value. reset passes the block to Module1.ResetPointGridMode.
 * NativeModelViewModelBase2 reads RawNativeModel through GetModel and disposes this handle last.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class PointGridModeHandle : IDisposable
{
    private NativeInterop.NativeRecord98* pPtr;

    public PointGridModeHandle(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* pointGridMode)
    {
        pPtr = NativeBlock.New<NativeInterop.NativeRecord98>(pointGridMode);
    }

    private void DisposeNative()
    {
    	// The field is passed by ref, so Free acts on the stored pointer and not on a copy.
    	NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
    	NativeBlock.Free(ref pPtr);
    }

	public ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* GetModel()
	{
		// Reinterprets the block start as a slot that holds the model pointer and returns its
		// current contents.
		ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* p = *(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode**)pPtr;
		// Keeps the handle reachable until the slot has been read, so the block is not freed
		// during the read.
		GC.KeepAlive(this);
		return p;
	}
	public ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* op_MemberSelection()
	{
		ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* p = *(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode**)pPtr;
		GC.KeepAlive(this);
		return p;
	}
	public void reset()
	{
		Module1.ResetPointGridMode(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Disposing and finalizing both free the block the same way.
        if (disposing)
        {
            this.DisposeNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // The block is already freed, so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
