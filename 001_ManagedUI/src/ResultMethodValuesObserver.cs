using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DrabeVex.ViewModels;
using NativeInterop;

public sealed partial class ResultMethodValuesObserver : IDisposable
{
    private unsafe NativeRecord130* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe ResultMethodValuesObserver()
    {
        this.pPtr = NativeBlock.New<NativeRecord130>(null);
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
    /// Reads the first pointer stored at the start of the native record. KeepAlive keeps this
    /// wrapper from being collected while pPtr is still being read.
    /// </summary>
    [SpecialName]
    public unsafe ManagedUI.Interop.ContourRef* op_MemberSelection()
    {
        ManagedUI.Interop.ContourRef* result;

        result = *(ManagedUI.Interop.ContourRef**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Hands the native pointer to the native module for release; KeepAlive keeps the wrapper alive
    /// until that call returns.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ReleaseResultMethodValuesObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// With disposing true the pointer is destroyed; with false, from a finalizer, it is finalized
    /// instead, so the two paths never both run for one call.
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
    /// KeepAlive after SuppressFinalize keeps the finalizer from running while Dispose(true) is
    /// still working on the pointer.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
