/*
 * Owns a native block allocated with no pointer at construction and frees it through
 * NativeBlock.Free on either dispose path. reset passes the block to a native routine.
 * EditableResultViewModel disposes this observer just before its result handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableResultObserver : IDisposable
{
    /// <summary>
    /// The only state; reset and both dispose paths each use it directly.
    /// </summary>
    private unsafe NativeInterop.Blob16N54* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeEditableResultObserver()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N54>(null);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe void reset()
    {
        // Hands the block to native code, which decides what is cleared.
        Module1.ResetHoleEdgesResultObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
#pragma warning disable 1591
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
#pragma warning restore 1591
    {
        // Both branches free the block, so it is released whichever flag arrives.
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
