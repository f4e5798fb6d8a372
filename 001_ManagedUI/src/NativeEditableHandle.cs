/*
 * Owns one native block that is allocated at construction and freed through NativeBlock.Free on
 * either dispose path. op_MemberSelection reads a pointer from the start of that block, and reset
 * hands the whole block to a native reset routine.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#nullable disable
public sealed partial class NativeEditableHandle : IDisposable
{
    /// <summary>
    /// Every member uses this pointer directly with no null check.
    /// </summary>
    private unsafe NativeInterop.Blob16N14* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeEditableHandle()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N14>(null);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    [SpecialName]
    public unsafe ManagedUI.Interop.HoleEdgesResultHandle* op_MemberSelection()
    {
        // The block is read as a pointer to a pointer, so the value returned is whatever its first
        // slot holds.
        ManagedUI.Interop.HoleEdgesResultHandle* tempReturn53 = *(ManagedUI.Interop.HoleEdgesResultHandle**)this.pPtr;
        // Keeps this wrapper reachable until the read is complete.
        GC.KeepAlive(this);
        return tempReturn53;
    }

    public unsafe void reset()
    {
        Module1.ResetHoleEdgesResultValuesObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either value of the flag frees the same block, so the disposing-false path releases
        // native memory too.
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
