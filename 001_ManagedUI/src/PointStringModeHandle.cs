/*
 * Owns a native block made by NativeBlock.New from the point string mode pointer. GetModel and
 * op_MemberSelection perform the same read of the block's first pointer slot. reset hands the
 * block to Module1.ResetPointStringMode. NativeStringModelViewModelBase uses GetModel for
 * RawNativeModel and disposes this handle after its observer handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class PointStringModeHandle : IDisposable
{
    private NativeInterop.NativeRecord99* pPtr;

    public PointStringModeHandle(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* pointStringMode)
    {
        pPtr = NativeBlock.New<NativeInterop.NativeRecord99>(pointStringMode);
    }

    private void DisposeNative()
    {
    	// Passing the field by ref lets Free work on the field itself.
    	NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
    	NativeBlock.Free(ref pPtr);
    }

	public ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* GetModel()
	{
		// Returns whatever model pointer the first slot of the block holds right now.
		ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* p = *(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode**)pPtr;
		// The handle stays reachable until the slot has been read.
		GC.KeepAlive(this);
		return p;
	}
	public ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* op_MemberSelection()
	{
		ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* p = *(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode**)pPtr;
		GC.KeepAlive(this);
		return p;
	}
	public void reset()
	{
		Module1.ResetPointStringMode(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Both paths free the block the same way.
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
        // Everything is already freed, so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
