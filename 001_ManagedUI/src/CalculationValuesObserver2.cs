/*
 * Owns one native block that the constructor allocates and Dispose releases. op_MemberSelection
 * reads the block's first pointer-sized field as a CellRef pointer. CalculationTypeViewModel keeps
 * two of these objects: it detaches the pointer each one returns, then calls reset, and does both
 * before disposing them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CalculationValuesObserver2 : IDisposable
{
#pragma warning disable 0169
    private unsafe NativeInterop.Blob16N08* pPtr;
#pragma warning restore 0169

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe CalculationValuesObserver2()
    {
        this.pPtr = NativeBlock.New<NativeInterop.Blob16N08>(null);
    }

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Reinterprets the start of the block as a CellRef pointer and returns the value stored there.
    /// The read goes through pPtr, so it only makes sense before Dispose has freed the block.
    /// </summary>
    public unsafe ManagedUI.Interop.CellRef* op_MemberSelection()
    {
        ManagedUI.Interop.CellRef* ptr1 = *((ManagedUI.Interop.CellRef**) this.pPtr);
        // Keeps this object reachable until the read through its block has completed.
        GC.KeepAlive(this);
        return ptr1;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetCalculationValuesObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
