/*
 * Two handle classes that own native memory blocks for entity-method view models. One holds the
 * IEditableEntityMethod pointer that NativeValidatedViewModelBase reads for its commands; the
 * other holds an observer pointer that starts out null. Each allocates its block in the
 * constructor, reaches it only through get, op_MemberSelection or native reset exports, and frees
 * it on Dispose with either flag value.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


public sealed partial class EntityMethodNativeHandle: System.IDisposable
{
    /// <summary>
    /// Points to the native block, whose first pointer-sized slot holds the entity-method interface
    /// pointer.
    /// </summary>
    private unsafe NativeBlock16_29* pPtr;

    public unsafe EntityMethodNativeHandle(IMeshFillHolesManager.IEditableEntityMethod* target)
    {
        this.pPtr = NativeBlock.New<NativeBlock16_29>(target);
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
    /// Returns the pointer stored in the block. EnterKeyCommand calls into the native object
    /// through this value.
    /// </summary>
    public unsafe IMeshFillHolesManager.IEditableEntityMethod* @get()
    {
        IMeshFillHolesManager.IEditableEntityMethod* @return = *(IMeshFillHolesManager.IEditableEntityMethod**) this.pPtr;
        System.GC.KeepAlive(this);
        return @return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IMeshFillHolesManager.IEditableEntityMethod* op_MemberSelection()
    {
        IMeshFillHolesManager.IEditableEntityMethod* @return = *(IMeshFillHolesManager.IEditableEntityMethod**) this.pPtr;
        System.GC.KeepAlive(this);
        return @return;
    }

    /// <summary>
    /// Hands the block to the native reset export; NativeValidatedViewModelBase calls this during
    /// OnDestroyed.
    /// </summary>
    public unsafe void reset()
    {
        MultiPolygroup.MultiPolygroup_AutoPtrIEditableEntityMethod_reset(this.pPtr);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposing true and disposing false both free the block through NativeBlock.Free.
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
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class EntityMethodObserverHandle: System.IDisposable
{
    private unsafe NativeBlock16_106* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe EntityMethodObserverHandle()
    {
        this.pPtr = NativeBlock.New<NativeBlock16_106>(null);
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
    /// Passes this block and the supplied observer pointer to the native model-observer reset
    /// export; the block holds null until this is called.
    /// </summary>
    public unsafe void reset(EntityMethodObserverNative* ptr)
    {
        MultiPolygroup.MultiPolygroup_AutoPtrModelObserver_reset(this.pPtr, ptr);
        System.GC.KeepAlive(this);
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
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
