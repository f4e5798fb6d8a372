/*
 * Owns a native block whose first slot holds an IMeshOffsetManager pointer. get and
 * op_MemberSelection read that slot, and reset passes the block to Module1.ResetMeshOffsetManager.
 * Both disposal paths free the block through NativeBlock.Free.
 */
using System;

public sealed partial class MeshOffsetModelPointer : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_38* pPtr;

    private unsafe void ReleaseModel()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeModel()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshOffsetManager* get()
    {
        // Reads the pointer stored at the start of the block, so the block must not have been
        // freed yet.
        return *(IMeshOffsetManager**)pPtr;
    }

    public unsafe IMeshOffsetManager* op_MemberSelection()
    {
        return *(IMeshOffsetManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetMeshOffsetManager(pPtr);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseModel();
        }
        else
        {
            FinalizeModel();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
