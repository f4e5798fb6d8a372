/*
 * Owns a native Blob16N87 block, created by NativeBlock.New with a null argument. reset hands the
 * block to NativeMethods.ResetBuffer and keeps the handle reachable until that call returns.
 * Dispose(true) and Dispose(false) both free the block through NativeBlock.Free.
 */
using System;
using NativeInterop;

public sealed partial class NativeBufferHandle : IDisposable
{
    private unsafe Blob16N87* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeBufferHandle()
    {
        pPtr = NativeBlock.New<Blob16N87>(null);
    }

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        NativeMethods.ResetBuffer(pPtr);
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
