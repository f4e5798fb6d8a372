/*
 * Owns a native block allocated with no pointer at construction and frees it through
 * NativeBlock.Free on either dispose path. reset hands the block to a native routine.
 * NativeModelViewModel2 disposes this observer before the model handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserver : IDisposable
{
    /// <summary>
    /// Used directly by reset and both dispose paths, with no null check.
    /// </summary>
    private unsafe NativeInterop.Blob16N55* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeModelObserver()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N55>(null);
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
        // Native code decides what resetting the block clears.
        Module1.ResetHoleEdgesObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either flag frees the block, so it is released on both paths.
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// SuppressFinalize comes after the block is freed, so finalization does not free it a second
    /// time.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
