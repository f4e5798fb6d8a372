/*
 * Owns a native block for a file merge pattern model and exposes the manager pointer stored at its
 * start; both dispose paths free the block through NativeBlock.Free.
 */
using System;

public sealed partial class FileMergePatternHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord28* pPtr;

    private unsafe void DestroyHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IFileMergePatternManager* GetNativeModel()
    {
        // Reads the first pointer-sized slot of the block as the manager pointer;
        // op_MemberSelection returns the same value.
        return *(IFileMergePatternManager**)pPtr;
    }

    public unsafe IFileMergePatternManager* op_MemberSelection()
    {
        return *(IFileMergePatternManager**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetFileMergePatternModel(pPtr);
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
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
