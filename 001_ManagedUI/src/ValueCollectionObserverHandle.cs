/*
 * Owns a native block made by NativeBlock.New. op_MemberSelection reads the block's first pointer
 * slot as a NativeValueCollection pointer, and reset passes the block to
 * Module1.ResetPointGridValuesObserver. EditableValueViewModel2 holds two of these handles: it
 * detaches each one through op_MemberSelection, resets it and, after base dispose, disposes it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class ValueCollectionObserverHandle : IDisposable
{
    private NativeInterop.Blob16N17* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ValueCollectionObserverHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N17>(null);
    }

    private void DisposeNative()
    {
        // Free receives the field by ref instead of a copy of the pointer.
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

	public ManagedUI.Interop.NativeValueCollection* op_MemberSelection()
	{
		// Returns the current contents of the first slot, the pointer EditableValueViewModel2
		// passes to Module1.DetachPointGridValuesObserver.
		ManagedUI.Interop.NativeValueCollection* p = *(ManagedUI.Interop.NativeValueCollection**)pPtr;
		// Keeps the handle reachable until the read has finished.
		GC.KeepAlive(this);
		return p;
	}
	public void reset()
	{
		Module1.ResetPointGridValuesObserver(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Both branches free the block alike.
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
        // The block is freed already, so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
