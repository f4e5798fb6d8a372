using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DrabeVex.ViewModels;
using NativeInterop;

public sealed partial class SelectionTypeModelObserver : IDisposable
{
    private unsafe Blob16N31* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe SelectionTypeModelObserver()
    {
        this.pPtr = NativeBlock.New<Blob16N31>(null);
    }

    /// <summary>
    /// Frees the native record when the observer is disposed.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Frees the native record when the observer is finalized.
    /// </summary>
    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Releases the native observer; KeepAlive keeps pPtr's owner alive until the release returns.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ReleaseSelectionTypeModelObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The disposing flag chooses between destroying the pointer and finalizing it; only one of the
    /// two runs on each call.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                DestroyPointer();
            }
        }
        else
        {
            unsafe
            {
                FinalizePointer();
            }
        }
    }

    /// <summary>
    /// KeepAlive after SuppressFinalize closes the gap in which the finalizer could run alongside
    /// this call.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
