/*
 * Owns a pointer to a native blob. Dispose frees it on both paths through NativeBlock.Free with
 * the field passed by reference, and reset frees it through NativeModule.Free and sets it to null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObserverHandle3 : IDisposable
{
    private unsafe NativeInterop.Blob16N59* pPtr;

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseUnmanaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Frees the storage and clears the pointer.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.Free(pPtr);
        pPtr = null;
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the same field; disposing only chooses which helper does it.
        if (disposing)
        {
            ReleaseManaged();
            return;
        }
        ReleaseUnmanaged();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
