using System;
using NativeInterop;

public sealed unsafe partial class NativeCalculationObserverHandle : IDisposable
{
    private Blob16N35* pPtr;

    public void reset()
    {
        Module1.ResetCalculationObserver(pPtr);
    }

    /// <summary>
    /// Explicit disposal runs Destroy; finalization only releases native memory.
    /// </summary>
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
