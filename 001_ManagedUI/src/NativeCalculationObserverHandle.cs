/*
 * Owns a native block allocated at construction with a null initial value and frees it on
 * disposal; reset asks the native module to reset the observer held in that block. Both branches
 * of Dispose(bool) free the block in the same way.
 */
using System;
using NativeInterop;

public sealed unsafe partial class NativeCalculationObserverHandle : IDisposable
{
    private Blob16N35* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public NativeCalculationObserverHandle()
    {
        pPtr = NativeBlock.New<Blob16N35>(null);
    }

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
        Module1.ResetCalculationObserver(pPtr);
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
