using System;
using System.Runtime.ExceptionServices;

public sealed partial class ModelObserverHandle5 : IDisposable
{
    /// <summary>
    /// Native block that owns the model observer. Its lifetime ends in Dispose.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_93* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Swaps the observer held in the native block for ptr through Module1.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeModelObserver5* ptr)
    {
        Module1.ResetModelObserver5Pointer(pPtr, ptr);
    }
}
