/*
 * Owns a pointer to a native block whose first slot holds an IXformDynamicManager pointer.
 * ViewModelBase4 reads that pointer through RawNativeModel, calls reset during Dispose(true) and
 * then disposes this handle. Disposing in either mode frees the block through NativeBlock.Free.
 */
using System;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeModelHandle3 : System.IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_81* pPtr;

    private unsafe void ReleaseModel()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeModel()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformDynamicManager* GetModelPointer()
    {
        // Dereferences the block as a pointer to a pointer; op_MemberSelection returns the same
        // value.
        IXformDynamicManager* result = *(IXformDynamicManager**)pPtr;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IXformDynamicManager* op_MemberSelection()
    {
        IXformDynamicManager* result = *(IXformDynamicManager**)pPtr;
        return result;
    }

    public unsafe void reset()
    {
        // ViewModelBase4 calls this before disposing the handle, so the block is still allocated
        // at that point.
        Module1.ResetXformDynamicManager(pPtr);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseModel();
        }
        else
        {
            this.FinalizeModel();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
