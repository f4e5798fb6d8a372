using global::System.Runtime.InteropServices;
using global::System.Runtime.ExceptionServices;
using global::System;

public sealed partial class NativeObserverHandle8 : IDisposable
{
    /// <summary>
    /// Allocated once in the constructor and released by NativeBlock.Free on either dispose path.
    /// </summary>
    private unsafe NativeInterop.Blob16N90* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeObserverHandle8()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N90>(null);
    }

    private unsafe void DestroyHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        // Keeps the wrapper reachable until ResetScaleObserver returns, since only the raw block
        // pointer is handed over.
        NativeModule.ResetScaleObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
