/*
 * Owns a native memory block whose first slot holds a pointer to an IWireframeModifyVectorManager,
 * and hands that interface pointer to callers. GetVectorManager and op_MemberSelection both
 * dereference the block's start. reset hands the block to a native helper. Disposal and
 * finalization both free it through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class VectorManagerHandle : IDisposable
{
    /// <summary>
    /// Owned block. Its leading pointer-sized slot holds the manager interface pointer.
    /// </summary>
    private unsafe global::NativeInterop.NativeRecord108* pPtr;

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Reads through pPtr, so the block must not have been freed yet.
    /// </summary>
    public unsafe IWireframeModifyVectorManager* GetVectorManager()
    {
        IWireframeModifyVectorManager* value0;
        value0 = *((IWireframeModifyVectorManager**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    /// <summary>
    /// Same value as GetVectorManager, under the member-access operator's special name.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeModifyVectorManager* op_MemberSelection()
    {
        IWireframeModifyVectorManager* value0;
        value0 = *((IWireframeModifyVectorManager**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    /// <summary>
    /// Native reset of the block, with the handle kept alive across the call.
    /// </summary>
    public unsafe void reset()
    {
        global::NativeMethods.ResetVectorManagerPointer(this.pPtr);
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
    /// Frees the block, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
