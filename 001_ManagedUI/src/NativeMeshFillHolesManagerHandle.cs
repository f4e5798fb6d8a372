/*
 * Holds a native block whose first field points to the mesh fill holes manager. GetModelPointer
 * and GetTarget both read that field, reset delegates to the native module, and Dispose frees the
 * block on either branch. NativeModelViewModelBase3 reads RawNativeModel through GetModelPointer.
 */
using System;
using ManagedUI.Interop;
using NativeInterop;

public sealed unsafe partial class NativeMeshFillHolesManagerHandle : IDisposable
{
    private NativeRecord39* pPtr;

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public IMeshFillHolesManager* GetModelPointer()
    {
        return *(IMeshFillHolesManager**)pPtr;
    }

    public IMeshFillHolesManager* GetTarget()
    {
        return *(IMeshFillHolesManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetMeshFillHolesManager(pPtr);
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
