/*
 * Owns a native block for a cursor observer, created empty and freed through NativeBlock.Free on
 * Dispose or finalization. reset passes the block and a NativeAutoCursorObserver pointer to
 * Module1.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class AutoCursorObserverHandle : IDisposable
{
    /// <summary>
    /// Block created with a null payload; reset is the only member here that supplies an observer
    /// pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_94* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe AutoCursorObserverHandle()
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_94>(null);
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

    public unsafe void reset(ManagedUI.Interop.NativeAutoCursorObserver* ptr)
    {
        // The observer pointer is passed together with the block; the handle keeps no managed copy
        // of it.
        Module1.ResetAutoCursorObserverPointer(pPtr, ptr);
    }
}
