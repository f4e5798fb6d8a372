/*
 * Owns a native memory block whose first slot holds a pointer to an IEditableLineDirectionMethod,
 * the interface nested in IWireframeModifyVectorManager. The two accessors read that pointer by
 * reinterpreting the block's start. reset hands the block to a native helper. Disposing and
 * finalizing both release it through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class LineDirectionMethodHandle : IDisposable
{
    /// <summary>
    /// Owned block. The interface pointer is stored in its leading pointer-sized slot.
    /// </summary>
    private unsafe global::NativeInterop.NativeRecord107* pPtr;

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Dereferences pPtr, so it needs a block that has not yet been freed.
    /// </summary>
    public unsafe IWireframeModifyVectorManager.IEditableLineDirectionMethod* GetLineDirectionMethod()
    {
        IWireframeModifyVectorManager.IEditableLineDirectionMethod* value0;
        value0 = *((IWireframeModifyVectorManager.IEditableLineDirectionMethod**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    /// <summary>
    /// Identical to GetLineDirectionMethod, exposed under the member-access operator's special
    /// name.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeModifyVectorManager.IEditableLineDirectionMethod* op_MemberSelection()
    {
        IWireframeModifyVectorManager.IEditableLineDirectionMethod* value0;
        value0 = *((IWireframeModifyVectorManager.IEditableLineDirectionMethod**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return value0;
    }

    /// <summary>
    /// Native reset of the block. GC.KeepAlive keeps the handle alive until the native call has
    /// returned.
    /// </summary>
    public unsafe void reset()
    {
        global::NativeMethods.ResetLineDirectionMethodPointer(this.pPtr);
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
    /// Runs the disposing path and then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
