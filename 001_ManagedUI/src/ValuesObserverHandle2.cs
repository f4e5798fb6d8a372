/*
 * This class owns a native block that holds an observer for a smoothing value list.
 * op_MemberSelection reads the list pointer for detaching, reset passes the block to a Module1
 * routine, and Dispose frees the block. EditableValueBase3 detaches and resets each handle before
 * disposing it.
 */
using ManagedUI.Interop;
using NativeInterop;
using System;


public sealed partial class ValuesObserverHandle2 : IDisposable
{
    /// <summary>
    /// Its first native field holds a SmoothingValueList pointer, which is returned through op_MemberSelection.
    /// </summary>
    private unsafe Blob16N04* pPtr;

    private unsafe void DisposeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void DisposeOnFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ManagedUI.Interop.SmoothingValueList* op_MemberSelection()
    {
        // GC.KeepAlive keeps this handle reachable until after the pointer read, so pPtr cannot be
        // released mid-call.
        var ptr = *(ManagedUI.Interop.SmoothingValueList**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        Module1.ResetSmoothingValueObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Either path frees the same block with NativeBlock.Free.
        if (disposing)
        {
            this.DisposeNative();
        }
        else
        {
            this.DisposeOnFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
