/*
 * Owns a pointer to a native block whose first slot holds an IXformMirrorManager pointer. Both
 * accessors read that slot, and reset hands the block to Module1.ResetXformMirrorManager. Either
 * dispose path frees the block through NativeBlock.Free.
 */
using System;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeMirrorHandle : System.IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_82* pPtr;

    private unsafe void ReleaseMirror()
    {
        // The field is passed by reference so the helper can update the stored pointer itself.
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeMirror()
    {
        NativeBlock.Free(ref pPtr);
    }
    
    public unsafe IXformMirrorManager* GetMirrorPointer()
    {
        // Reads the block's first pointer-sized slot, so the block must still be allocated;
        // op_MemberSelection performs the same read.
        global::IXformMirrorManager* result = *(global::IXformMirrorManager**)pPtr;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IXformMirrorManager* op_MemberSelection()
    {
        global::IXformMirrorManager* result = *(global::IXformMirrorManager**)pPtr;
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetXformMirrorManager(pPtr);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseMirror();
        }
        else
        {
            this.FinalizeMirror();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
