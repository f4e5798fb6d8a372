/*
 * Owns a native block made by NativeBlock.New and frees it on dispose. It offers only reset, which
 * passes the block to Module1.ResetPointGridObserver, and no accessor for its contents.
 * NativeModelViewModelBase2 creates one and disposes it before the native model handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Windows;

using ManagedUI.Interop;

public sealed unsafe partial class ModelObserverHandle5 : IDisposable
{
    private NativeInterop.Blob16N64* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ModelObserverHandle5()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N64>(null);
    }

    private void DisposeNative()
    {
        // The field is passed by ref, so Free works on the field itself.
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

	public void reset()
	{
		Module1.ResetPointGridObserver(pPtr);
		GC.KeepAlive(this);
	}

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Both branches free the block in the same way.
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
        // No further cleanup is left once Dispose(true) has freed the block.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
