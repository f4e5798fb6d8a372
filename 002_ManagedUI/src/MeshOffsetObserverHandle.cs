/*
 * Owns a native block tied to a mesh offset observer. reset hands the block and a new observer
 * pointer to Module1.ResetMeshOffsetObserver, and either disposal path frees the block with
 * NativeBlock.Free.
 */
using System;

public sealed partial class MeshOffsetObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_115* pPtr;

    private unsafe void ReleaseObserver()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeObserver()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe void reset(ManagedUI.Interop.MeshOffsetNativeObserver* ptr)
    {
        Module1.ResetMeshOffsetObserver(pPtr, ptr);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseObserver();
        }
        else
        {
            FinalizeObserver();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
