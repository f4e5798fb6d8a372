/*
 * Owns a native block allocated for a translate-to-plane manager pointer, reads that pointer back
 * from the start of the block, and frees the block on Dispose. GetNativeModel and
 * op_MemberSelection return the same value, and both read it afresh on each call.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class NativeModelHandle10 : IDisposable
{
    private unsafe NativeRecord127* pPtr;

    public unsafe NativeModelHandle10(IXformTranslateToPlaneManager* translateToPlaneManager)
    {
        pPtr = NativeBlock.New<NativeRecord127>(translateToPlaneManager);
    }

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformTranslateToPlaneManager* GetNativeModel()
    {
        // The cast treats the block's first field as the stored model pointer and dereferences it.
        return *(IXformTranslateToPlaneManager**)pPtr;
    }

    public unsafe IXformTranslateToPlaneManager* op_MemberSelection()
    {
        return *(IXformTranslateToPlaneManager**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetModelPointer(pPtr);
    }

    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose(bool disposing)
    {
        if (disposing)
            ReleaseManaged();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
