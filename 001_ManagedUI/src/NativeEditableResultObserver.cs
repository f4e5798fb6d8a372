using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableResultObserver : IDisposable
{
    /// <summary>
    /// Native storage for the result observer registration.
    /// </summary>
    private unsafe NativeInterop.Blob16N54* pPtr;

    public unsafe void reset()
    {
        // Drops the observer registration held in pPtr.
        Module1.vro(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
#pragma warning disable 1591
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
#pragma warning restore 1591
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
        // The finalizer must not release the registration again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
