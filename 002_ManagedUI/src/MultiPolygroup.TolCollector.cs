/*
 * Two handle classes that own native memory blocks for the calculation-type view model. One holds
 * the IEditableCalculationType pointer and the other holds an observer pointer that starts out
 * null. Each allocates its block in the constructor and exposes it only through get,
 * op_MemberSelection or reset calls into native exports. Each frees the block on Dispose whether
 * it is called with disposing true or false.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CalculationTypeNativeHandle: IDisposable
{
    /// <summary>
    /// Points to the native block. get and op_MemberSelection read its first pointer-sized slot as
    /// the interface pointer.
    /// </summary>
    private unsafe NativeBlock16_28* pPtr;

    public unsafe CalculationTypeNativeHandle(IMeshFillHolesManager.IEditableCalculationType* target)
    {
        this.pPtr = NativeBlock.New<NativeBlock16_28>(target);
    }

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Treats the block as a pointer to a pointer and returns the stored interface pointer.
    /// NativeCalculationViewModelBase.RawNativeModel reads the model pointer through this method.
    /// </summary>
    public unsafe IMeshFillHolesManager.IEditableCalculationType* @get()
    {
        IMeshFillHolesManager.IEditableCalculationType* @return = *(IMeshFillHolesManager.IEditableCalculationType**) this.pPtr;
        GC.KeepAlive(this);
        return @return;
    }

    /// <summary>
    /// Returns the same pointer as get.
    /// </summary>
    [SpecialName]
    public unsafe IMeshFillHolesManager.IEditableCalculationType* op_MemberSelection()
    {
        IMeshFillHolesManager.IEditableCalculationType* @return = *(IMeshFillHolesManager.IEditableCalculationType**) this.pPtr;
        GC.KeepAlive(this);
        return @return;
    }

    /// <summary>
    /// Passes the block to the native reset export. NativeCalculationViewModelBase calls this in
    /// OnDestroyed, before it disposes the handle.
    /// </summary>
    public unsafe void reset()
    {
        MultiPolygroup.MultiPolygroup_AutoPtrIEditableCalculationType_reset(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches free the block in the same way, so a disposing call and a non-disposing call
    /// release the same memory.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class CalculationTypeObserverHandle: IDisposable
{
    private unsafe NativeBlock16_105* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe CalculationTypeObserverHandle()
    {
        this.pPtr = NativeBlock.New<NativeBlock16_105>(null);
    }

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Passes this block and the new observer pointer to the native export. The constructor
    /// allocates the block with null, so null is the starting value.
    /// </summary>
    public unsafe void reset(CalculationTypeObserverNative* ptr)
    {
        MultiPolygroup.MultiPolygroup_AutoPtrCalculationTypeObserver_reset(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
