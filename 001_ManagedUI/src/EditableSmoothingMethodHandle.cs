/*
 * Two sealed handle classes each own one native block through a typed pointer and release it with
 * NativeBlock.Free, whichever dispose path is taken. EditableSmoothingMethodHandle reads an
 * interface pointer stored in the first field of its block. ModelObserverHandle12 only resets and
 * frees its block. For both, reset passes the block to a Module1 routine, and Dispose() frees it
 * and suppresses finalization.
 */
using NativeInterop;
using System;


public sealed partial class EditableSmoothingMethodHandle : IDisposable
{
    private unsafe NativeRecord38* pPtr;

    private unsafe void DisposeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void DisposeOnFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IMeshFillHolesManager.IEditableSmoothingMethod* GetEditableSmoothingMethod()
    {
        // The block's first pointer-sized field is read as the interface pointer. GC.KeepAlive
        // then keeps this handle reachable until after the read, so it cannot be collected while
        // pBlock is still in use.
        var ptr = *(IMeshFillHolesManager.IEditableSmoothingMethod**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IMeshFillHolesManager.IEditableSmoothingMethod* op_MemberSelection()
    {
        // This returns the same pointer as GetEditableSmoothingMethod. EditableValueBase3 reaches
        // the observer handles' lists through this same member name.
        var ptr = *(IMeshFillHolesManager.IEditableSmoothingMethod**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        Module1.ResetSmoothingMethod(this.pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches end in the same NativeBlock.Free call, so the disposing flag does not
        // change what is released.
        if (disposing)
        {
            this.DisposeNative();
        }
        else
        {
            this.DisposeOnFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed only after the block is freed. If the free throws, the object
        // is still queued for finalization.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverHandle12 : IDisposable
{
    private unsafe Blob16N38* pPtr;

    private unsafe void DisposeNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void DisposeOnFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        // Clients such as EditableValueBase3 call reset only after the observer has been detached
        // from native notifications.
        Module1.ResetSmoothingObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeNative();
        }
        else
        {
            this.DisposeOnFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
