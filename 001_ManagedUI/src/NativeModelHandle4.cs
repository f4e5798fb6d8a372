/*
 * Stores the native model pointer in a native block allocated at construction. GetNativeModel and
 * op_MemberSelection both read it back from the block's first slot. NativeModelViewModel2 owns one
 * of these and reads RawNativeModel through it. It also disposes the handle last. Either dispose
 * path frees the block with NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle4 : IDisposable
{
    private unsafe NativeInterop.NativeRecord55* pPtr;

    /// <summary>
    /// The model pointer goes to NativeBlock.New; the getters below read it back from the first
    /// slot of the block.
    /// </summary>
    public unsafe NativeModelHandle4(IMeshSmoothHoleEdgesManager* holeEdgesManager)
    {
        this.pPtr = NativeBlock.New<NativeInterop.NativeRecord55>(holeEdgesManager);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshSmoothHoleEdgesManager* GetNativeModel()
    {
        // Dereferencing the block as a pointer to a pointer gives the model pointer stored in its
        // first slot.
        IMeshSmoothHoleEdgesManager* tempReturn28 = *(IMeshSmoothHoleEdgesManager**)this.pPtr;
        GC.KeepAlive(this);
        return tempReturn28;
    }

    [SpecialName]
    public unsafe IMeshSmoothHoleEdgesManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, so both return the same value.
        IMeshSmoothHoleEdgesManager* tempReturn30 = *(IMeshSmoothHoleEdgesManager**)this.pPtr;
        GC.KeepAlive(this);
        return tempReturn30;
    }

    public unsafe void reset()
    {
        // The block goes to the native reset routine, which decides what is cleared.
        Module1.ResetHoleEdgesManager(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
#pragma warning disable 1591
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
#pragma warning restore 1591
    {
        // Both branches free the one block, so either flag releases the native memory.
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
