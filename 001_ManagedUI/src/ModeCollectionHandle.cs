/*
 * Owns one native block allocated with NativeBlock.New and frees it when disposed.
 * op_MemberSelection reads the pointer stored at the start of the block as a NativeModeItem
 * pointer. reset hands the block to Module1.ResetPointStringValuesObserver. Both Dispose paths
 * free the block the same way.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class ModeCollectionHandle : IDisposable
{
    private NativeInterop.Blob16N18* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ModeCollectionHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N18>(null);
    }

    private void DisposeNative()
    {
        // Free takes the field by ref, so it can update the field itself and not just a copy of
        // the pointer.
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

	public ManagedUI.Interop.NativeModeItem* op_MemberSelection()
	{
		// Reads whatever pointer currently sits in the first slot of the block, so the result
		// follows any change native code makes to that slot.
		ManagedUI.Interop.NativeModeItem* p = *(ManagedUI.Interop.NativeModeItem**)pPtr;
		GC.KeepAlive(this);
		return p;
	}
	public void reset()
	{
		Module1.ResetPointStringValuesObserver(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Either branch frees the block; the flag only chooses which helper runs.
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
