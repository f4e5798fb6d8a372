/*
 * Owns a native block for a model observer that starts with a null payload and is freed through
 * NativeBlock.Free on Dispose or finalization. reset forwards the block and a NativeModelObserver5
 * pointer to Module1.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class ModelObserverHandle5 : IDisposable
{
    /// <summary>
    /// Passed by ref to Free, and passed as is to Module1 by reset.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_93* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe ModelObserverHandle5()
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_93>(null);
    }

    private unsafe void DestroyNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Both branches lead to the same Free call.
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

    public unsafe void reset(ManagedUI.Interop.NativeModelObserver5* ptr)
    {
        // Only the pointer is forwarded; this handle keeps no managed reference to the observer.
        Module1.ResetModelObserver5Pointer(pPtr, ptr);
    }
}
