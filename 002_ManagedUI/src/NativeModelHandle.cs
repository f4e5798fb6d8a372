/*
 * Owns one native memory block whose first pointer-sized slot holds the smooth-hole-edges manager
 * pointer. Both accessors read that slot, and reset hands the block to a native reset routine.
 * Both branches of Dispose(bool) free the block through NativeBlock.Free.
 */
using System;

public sealed partial class NativeModelHandle : IDisposable {
    private unsafe NativeLayouts.NativeBlock16_48* pPtr;

    private unsafe void ReleaseModel() {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeModel() {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshSmoothHoleEdgesManager* GetNativeManager() {
        return *(IMeshSmoothHoleEdgesManager**)pPtr;
    }

    public unsafe IMeshSmoothHoleEdgesManager* op_MemberSelection() {
        return *(IMeshSmoothHoleEdgesManager**)pPtr;
    }

    public unsafe void reset() {
        Module1.ResetSmoothHoleEdgesManager(pPtr);
    }

    protected void Dispose(bool disposing_) {
        if(disposing_) {
            ReleaseModel();
        } else {
            FinalizeModel();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
