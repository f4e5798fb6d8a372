/*
 * Holds a native IAutoCursorAlongRelativePositionManager pointer in a block made by
 * NativeBlock.New. It returns that pointer through GetManager and op_MemberSelection. It frees the
 * block through NativeBlock.Free whether it is disposed or finalized.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class AutoCursorManagerHandle : IDisposable
{
    /// <summary>
    /// Block whose first pointer-sized slot is read back as the manager pointer; passed by ref to
    /// Free.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_11* pPtr;

    public unsafe AutoCursorManagerHandle(IAutoCursorAlongRelativePositionManager* nativeModel)
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_11>(nativeModel);
    }

    private unsafe void DestroyNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    public unsafe IAutoCursorAlongRelativePositionManager* GetManager()
    {
        // Dereferences the block, so this is only valid while the block from the constructor has
        // not been freed.
        return *(IAutoCursorAlongRelativePositionManager**)pPtr;
    }

    [SpecialName]
    public unsafe IAutoCursorAlongRelativePositionManager* op_MemberSelection()
    {
        return *(IAutoCursorAlongRelativePositionManager**)pPtr;
    }

    public unsafe void reset()
    {
        // Hands the whole block to Module1 rather than the manager pointer alone.
        Module1.ResetAutoCursorManagerPointer(pPtr);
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
}
