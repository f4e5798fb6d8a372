/*
 * Owns the native block behind the wireframe break model and hands out the
 * IWireframeBreakManyPiecesManager pointer held in its first slot. The view model base reads that
 * pointer through RawNativeModel.
 */
using System;

public sealed partial class WireframeBreakModelHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord101* pPtr;

    private unsafe void DestroyHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IWireframeBreakManyPiecesManager* GetNativeModel()
    {
        // Dereferences the block as a pointer to a pointer; op_MemberSelection gives the same
        // result.
        return *(IWireframeBreakManyPiecesManager**)pPtr;
    }

    public unsafe IWireframeBreakManyPiecesManager* op_MemberSelection()
    {
        return *(IWireframeBreakManyPiecesManager**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetWireframeBreakModel(pPtr);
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
        // Dispose(true) frees the block, and SuppressFinalize then stops the runtime from
        // finalizing this object.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
