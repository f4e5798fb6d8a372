using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DrabeVex.ViewModels;
using NativeInterop;

public sealed partial class SelectionTypeValuesObserver : IDisposable
{
    private unsafe NativeRecord131* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe SelectionTypeValuesObserver()
    {
        this.pPtr = NativeBlock.New<NativeRecord131>(null);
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
    /// Reads the first pointer stored in the native record. KeepAlive prevents collection of the
    /// wrapper during the read.
    /// </summary>
    [SpecialName]
    public unsafe ManagedUI.Interop.MaterialRef* op_MemberSelection()
    {
        ManagedUI.Interop.MaterialRef* result;

        result = *(ManagedUI.Interop.MaterialRef**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Releases the native values observer; KeepAlive keeps the wrapper alive until the call
    /// returns.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ReleaseSelectionTypeValuesObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Destroys the pointer on explicit disposal and finalizes it on the finalizer path.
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
    /// KeepAlive keeps this wrapper reachable until Dispose and SuppressFinalize have both
    /// completed.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
