/*
 * Owns one native observer block. Reset passes the block with the supplied observer data to a
 * native reset routine, and both branches of Dispose(bool) free the block through
 * NativeBlock.Free.
 */
using System;

public sealed partial class NativeObserverHandle : IDisposable {
    private unsafe NativeLayouts.NativeBlock16_125* pPtr;

    private unsafe void ReleaseObserver() {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeObserver() {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe void reset(ManagedUI.Interop.NativeObserverData* ptr) {
        Module1.ResetSmoothHoleEdgesObserver(pPtr, ptr);
    }

    protected void Dispose(bool disposing_) {
        if(disposing_) {
            ReleaseObserver();
        } else {
            FinalizeObserver();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
