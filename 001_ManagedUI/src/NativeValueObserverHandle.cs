/*
 * Wraps a native block whose first field points to a native value list. EditableValueViewModel5
 * passes the list from GetTarget to a list-to-collection sync, then calls reset on the same
 * handle, and disposes the handle after its base disposal.
 */
using System;
using ManagedUI.Interop;
using NativeInterop;

public sealed unsafe partial class NativeValueObserverHandle : IDisposable
{
    private Blob16N02* pPtr;

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public NativeValueList* GetTarget()
    {
        return *(NativeValueList**)pPtr;
    }

    public void reset()
    {
        Module1.ResetValueObserver(pPtr);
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
