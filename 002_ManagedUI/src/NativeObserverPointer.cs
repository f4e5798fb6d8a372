using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeObserverPointer : IDisposable
{
    private NativeLayouts.OpaqueBlock16G* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeObserverPointer()
    {
        pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16G>(null);
    }

    private void DisposeInternal()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void DisposeInternalNonDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Passes the new pointer, together with the native block, to native code through
    /// Module1.ResetSplineRefitObserver.
    /// </summary>
    public unsafe void reset(global::ManagedUI.Interop.SplineRefitModelObserver* ptr)
    {
        Module1.ResetSplineRefitObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal and finalization take separate internal cleanup paths.
        if (disposing)
            DisposeInternal();
        else
            DisposeInternalNonDisposing();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
