/*
 * Owns a native memory block whose first slot holds a pointer to an IWireframeModifyLengthManager,
 * and hands that interface pointer to managed callers. GetLengthManager and op_MemberSelection
 * read it by treating the block's start as a pointer to that pointer. reset passes the block to a
 * native helper. Disposing and finalizing both free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class LengthManagerHandle : IDisposable
{
    /// <summary>
    /// Start of the owned block. Its leading pointer-sized slot is read as the manager interface
    /// pointer.
    /// </summary>
    private unsafe global::NativeInterop.NativeRecord106* pPtr;

    private unsafe void DestroyPointer()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Requires pPtr to point at a live block, because it dereferences pPtr directly.
    /// </summary>
    public unsafe IWireframeModifyLengthManager* GetLengthManager()
    {
        IWireframeModifyLengthManager* value0;
        value0 = *((IWireframeModifyLengthManager**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    /// <summary>
    /// Returns the same value as GetLengthManager, under the special name used for the
    /// member-access operator.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeModifyLengthManager* op_MemberSelection()
    {
        IWireframeModifyLengthManager* value0;
        value0 = *((IWireframeModifyLengthManager**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    public unsafe void reset()
    {
        global::NativeMethods.ResetLengthManagerPointer(this.pPtr);
        global::System.GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool value0)
    {
        if (value0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    /// <summary>
    /// Frees the block, then removes this object from the finalization queue.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
