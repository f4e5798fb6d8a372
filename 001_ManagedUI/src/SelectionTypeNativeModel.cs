/*
 * Owns a native block that stores an editable selection-type pointer. The constructor allocates
 * the block around that pointer, two getters read it back, reset passes the block to the native
 * module's release call, and Dispose frees the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DrabeVex.ViewModels;
using NativeInterop;

public sealed partial class SelectionTypeNativeModel : IDisposable
{
    private unsafe NativeRecord31* pPtr;

    public unsafe SelectionTypeNativeModel(IMeshDecimationManager.IEditableSelectionType* selectionType)
    {
        // The pointer passed in is stored in the block's first slot, which both getters read.
        this.pPtr = NativeBlock.New<NativeRecord31>(selectionType);
    }

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshDecimationManager.IEditableSelectionType* GetNativeSelectionType()
    {
        IMeshDecimationManager.IEditableSelectionType* result;

        // This reads the block's first pointer-sized slot, and KeepAlive keeps this object
        // reachable until the read is done.
        result = *(IMeshDecimationManager.IEditableSelectionType**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IMeshDecimationManager.IEditableSelectionType* op_MemberSelection()
    {
        IMeshDecimationManager.IEditableSelectionType* result;

        // This is the same read as GetNativeSelectionType.
        result = *(IMeshDecimationManager.IEditableSelectionType**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // The native release call receives the block itself, not the pointer stored in it.
        NativeModule.ReleaseSelectionTypeNativeModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                DestroyPointer();
            }
        }
        else
        {
            unsafe
            {
                FinalizePointer();
            }
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
