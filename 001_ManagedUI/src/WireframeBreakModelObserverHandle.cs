/*
 * Owns the native block for the wireframe break observer. reset hands it to the native reset call,
 * and either dispose path frees it through NativeBlock.Free.
 */
using System;

public sealed partial class WireframeBreakModelObserverHandle : IDisposable
{
    private unsafe NativeInterop.Blob16N67* pPtr;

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
        NativeMethods.ResetWireframeBreakObserver(pPtr);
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
