/*
 * Owns a native block for a model observer: reset hands the block and a NativeModelObserverImpl
 * pointer to NativeMethods.ResetModelObserverPtr, and Dispose frees the block with
 * NativeBlock.Free on either path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserver3 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_123* pPtr;

    private unsafe void Destroy()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeNativePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe void reset(ManagedUI.Interop.NativeModelObserverImpl* ptr)
    {
        // The block and the new pointer are both passed to the native reset; KeepAlive holds this
        // wrapper reachable until that call returns.
        NativeMethods.ResetModelObserverPtr(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.Destroy();
        }
        else
        {
            this.FinalizeNativePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Called after the block is freed, so finalization is skipped for this instance.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
