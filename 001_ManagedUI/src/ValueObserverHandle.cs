/*
 * Owns a native block made by NativeBlock.New and frees it on dispose. Its only other operation,
 * reset, passes the block to Module1.ResetPointStringObserver. NativeStringModelViewModelBase
 * creates one and disposes it before its native model handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class ValueObserverHandle : IDisposable
{
    private NativeInterop.Blob16N65* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ValueObserverHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N65>(null);
    }

    private void DisposeNative()
    {
        // The field is passed by ref, so Free operates on the field itself.
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

	public void reset()
	{
		Module1.ResetPointStringObserver(pPtr);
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
        // With the block already freed, finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
