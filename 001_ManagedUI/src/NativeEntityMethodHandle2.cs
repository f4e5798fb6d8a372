/*
 * Holds a native block whose first field is an editable entity-method pointer; both getters read
 * that field, reset passes the block to the native module, and Dispose frees the block on either
 * branch. NativeEntityViewModelBase exposes the pointer as RawNativeModel through
 * GetEntityMethodPointer.
 */
using System;
using NativeInterop;

public sealed unsafe partial class NativeEntityMethodHandle2 : IDisposable
{
    private NativeRecord36* pPtr;

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public IMeshFillHolesManager.IEditableEntityMethod* GetEntityMethodPointer()
    {
        return *(IMeshFillHolesManager.IEditableEntityMethod**)pPtr;
    }

    public IMeshFillHolesManager.IEditableEntityMethod* GetTarget()
    {
        return *(IMeshFillHolesManager.IEditableEntityMethod**)pPtr;
    }

    public void reset()
    {
        Module1.ResetEntityMethod(pPtr);
    }

    protected void Dispose(bool isExplicitCall)
    {
        if (isExplicitCall)
        {
            Destroy();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
