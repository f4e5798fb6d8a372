/*
 * Stores a native editable-result method pointer in a native block allocated at construction.
 * GetNativeResult and op_MemberSelection both return the pointer by reading that block's first
 * slot. EditableResultViewModel owns one of these, reads RawNativeModel through it and disposes it
 * last. Both dispose paths free the block with NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableResultHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord54* pPtr;

    public unsafe NativeEditableResultHandle(IMeshSmoothHoleEdgesManager.IEditableResultMethod* resultMethod)
    {
        // The pointer passed in goes to NativeBlock.New, and the getters below read it back from
        // the block's first slot.
        this.pPtr = NativeBlock.New<NativeInterop.NativeRecord54>(resultMethod);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* GetNativeResult()
    {
        // Casting the block to a pointer-to-pointer and dereferencing it yields the stored result
        // pointer.
        IMeshSmoothHoleEdgesManager.IEditableResultMethod* tempReturn46 = *(IMeshSmoothHoleEdgesManager.IEditableResultMethod**)this.pPtr;
        // Keeps the handle reachable until the read has finished.
        GC.KeepAlive(this);
        return tempReturn46;
    }

    [SpecialName]
    public unsafe IMeshSmoothHoleEdgesManager.IEditableResultMethod* op_MemberSelection()
    {
        // Reads the same slot as GetNativeResult and returns the same value.
        IMeshSmoothHoleEdgesManager.IEditableResultMethod* tempReturn48 = *(IMeshSmoothHoleEdgesManager.IEditableResultMethod**)this.pPtr;
        GC.KeepAlive(this);
        return tempReturn48;
    }

    public unsafe void reset()
    {
        // The whole block goes to the native reset routine, and what gets cleared is decided
        // there.
        Module1.ResetHoleEdgesResultMethod(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
#pragma warning disable 1591
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
#pragma warning restore 1591
    {
        // Both branches free the same block, so memory is released whether or not managed state
        // may be touched.
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
