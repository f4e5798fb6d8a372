/*
 * Owns a native observer block created by NativeBlock.New and frees it on Dispose; reset passes
 * the block to NativeMethods.ResetModelObserver.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class NativeModelObserverHandle2 : IDisposable
{
    private unsafe Blob16N93* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeModelObserverHandle2()
    {
        pPtr = NativeBlock.New<Blob16N93>(null);
    }

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(pPtr);
    }

    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose(bool disposing)
    {
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
