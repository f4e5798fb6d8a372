/*
 * Owns a pointer to a native observer block. reset passes that block together with a
 * caller-supplied observer table to Module1.ResetXformDynamicObserver, and disposing in either
 * mode frees the block through NativeBlock.Free.
 */
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeObserverHandle3 : System.IDisposable
{
    private unsafe NativeLayouts.OpaqueBlock16N* pPtr;

    private unsafe void ReleaseObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset(ManagedUI.Interop.NativeObserverTable* ptr)
    {
        // The table pointer is forwarded as given; this class does not store it.
        Module1.ResetXformDynamicObserver(pPtr, ptr);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseObserver();
        }
        else
        {
            this.FinalizeObserver();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
