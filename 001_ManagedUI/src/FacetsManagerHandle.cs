/*
 * Wraps a native IMeshModifyFacetsManager pointer in a block allocated through NativeBlock, so a
 * managed view model can own it and release it by calling Dispose. GetModel and op_MemberSelection
 * read the pointer back from the start of the block. reset passes the block to
 * Module1.ResetFacetsManager, and both Dispose paths free it with NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FacetsManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord43* pPtr;

    public unsafe FacetsManagerHandle(IMeshModifyFacetsManager* target) {
        pPtr = NativeBlock.New<NativeInterop.NativeRecord43>(target);
    }

    private unsafe void ReleaseOnDispose() {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseOnFinalize() {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IMeshModifyFacetsManager* GetModel() {
        // Reinterprets pPtr as a pointer to a pointer and reads the first pointer-sized slot of
        // the block as the model pointer.
        IMeshModifyFacetsManager* value = *(IMeshModifyFacetsManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    [SpecialName]
    public unsafe IMeshModifyFacetsManager* op_MemberSelection() {
        IMeshModifyFacetsManager* value = *(IMeshModifyFacetsManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    public unsafe void reset() {
        Module1.ResetFacetsManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.ReleaseOnDispose();
        } else {
            this.ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// SuppressFinalize after the free tells the runtime there is nothing left for finalization.
    /// KeepAlive holds this object until both calls have run.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
