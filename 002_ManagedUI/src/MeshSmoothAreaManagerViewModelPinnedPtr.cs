/*
 * Owns a native block whose first pointer-sized slot holds an IMeshSmoothAreaManager pointer.
 * GetNativeModel and op_MemberSelection both read that slot, reset forwards the block to
 * NativeMethods.ResetSmoothAreaManagerPtr, and both dispose paths free the block through
 * NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class MeshSmoothAreaManagerViewModelPinnedPtr : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_46* pPtr;

    private unsafe void Destroy()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeNativePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshSmoothAreaManager* GetNativeModel()
    {
        // Reads the pointer stored at the start of the block, so the block must not have been
        // freed yet.
        IMeshSmoothAreaManager* nativeModel = *(IMeshSmoothAreaManager**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe IMeshSmoothAreaManager* op_MemberSelection()
    {
        // Same read as GetNativeModel.
        IMeshSmoothAreaManager* nativeModel = *(IMeshSmoothAreaManager**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe void reset()
    {
        // Passes the block itself, not the pointer stored inside it, to the native reset.
        NativeMethods.ResetSmoothAreaManagerPtr(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either flag frees the block the same way, since Destroy and FinalizeNativePointer both
        // call NativeBlock.Free.
        if (disposing)
        {
            this.Destroy();
        }
        else
        {
            this.FinalizeNativePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
