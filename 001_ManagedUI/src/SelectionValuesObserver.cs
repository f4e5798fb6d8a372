/*
 * Owns one native block whose first pointer-sized field op_MemberSelection reads as a
 * NativeSelectionCollection pointer. SelectionTypeViewModel keeps two of these objects. For each
 * one it passes that pointer to DetachSelectionValuesObserver and calls reset, and only then
 * disposes it, which frees the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SelectionValuesObserver : IDisposable
{
#pragma warning disable 0169
    private unsafe NativeInterop.Blob16N10* pPtr;
#pragma warning restore 0169

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe SelectionValuesObserver()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N10>(null);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe ManagedUI.Interop.NativeSelectionCollection* op_MemberSelection()
    {
        // Returns the pointer stored in the block, not the block itself. The read goes through
        // pPtr, so it belongs before Dispose.
        ManagedUI.Interop.NativeSelectionCollection* ptr1 = *((ManagedUI.Interop.NativeSelectionCollection**) this.pPtr);
        GC.KeepAlive(this);
        return ptr1;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSelectionValuesObserver(this.pPtr);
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
