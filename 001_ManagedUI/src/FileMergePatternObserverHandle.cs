/*
 * Owns the native block for a file merge pattern observer. reset passes it to the native reset
 * call and Dispose frees it; no pointer is exposed to callers.
 */
using System;

public sealed partial class FileMergePatternObserverHandle : IDisposable
{
    private unsafe NativeInterop.Blob16N28* pPtr;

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
        NativeMethods.ResetFileMergePatternObserver(pPtr);
    }

    private void Dispose(bool disposing)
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
    }
}
