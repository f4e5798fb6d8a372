/*
 * Owns a native NativeRecord121 block that NativeBlock.New builds around an
 * IXformRectangularArrayManager pointer, and hands that pointer back on request. reset passes the
 * block to NativeMethods.ResetArrayManager, and Dispose frees it through NativeBlock.Free.
 */
using System;
using NativeInterop;

public sealed partial class ArrayManagerHandle : IDisposable
{
    private unsafe NativeRecord121* pPtr;

    public unsafe ArrayManagerHandle(IXformRectangularArrayManager* arrayManager)
    {
        pPtr = NativeBlock.New<NativeRecord121>(arrayManager);
    }

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformRectangularArrayManager* GetManager()
    {
        // The cast reads the block's first pointer-sized slot as the manager pointer, so the
        // record must keep that pointer at offset zero. GC.KeepAlive holds this handle reachable
        // until the read is done.
        IXformRectangularArrayManager* manager = *(IXformRectangularArrayManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe IXformRectangularArrayManager* op_MemberSelection()
    {
        IXformRectangularArrayManager* manager = *(IXformRectangularArrayManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetArrayManager(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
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
        GC.KeepAlive(this);
    }
}
