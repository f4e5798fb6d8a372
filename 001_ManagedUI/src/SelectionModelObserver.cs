/*
 * Owns one native block that the constructor creates with no pointer argument. reset clears the
 * block through a native call, and Dispose frees it. SelectionModelBase creates one per instance
 * and disposes it after its property destroyers have run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SelectionModelObserver : IDisposable
{
#pragma warning disable 0169
    private unsafe NativeInterop.Blob16N48* pPtr;
#pragma warning restore 0169

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe SelectionModelObserver()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N48>(null);
    }

    private unsafe void ReleaseOnDispose()
    {
        // Passing the field by ref lets NativeBlock.Free update the stored pointer; disposal and
        // finalization both release the block the same way.
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSelectionModelObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
