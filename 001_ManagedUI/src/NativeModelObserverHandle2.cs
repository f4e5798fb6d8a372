using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class NativeModelObserverHandle2 : IDisposable
{
    private unsafe Blob16N93* pPtr;

    /// <summary>
    /// Hands the observer record to native code to reset the pointer it holds.
    /// </summary>
    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(pPtr);
    }

    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose(bool disposing)
    {
        // Dispose(true) frees managed state; the false path frees native state.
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
