/*
 * Owns a native model observer block: reset asks the native module to reset it, and Dispose frees
 * the block on either branch, then suppresses finalization.
 */
using System;
using NativeInterop;

public sealed unsafe partial class NativeModelObserverHandle4 : IDisposable
{
    private Blob16N39* pPtr;

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public void reset()
    {
        Module1.ResetModelObserver(pPtr);
    }

    protected void Dispose(bool isExplicitCall)
    {
        if (isExplicitCall)
        {
            Destroy();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
