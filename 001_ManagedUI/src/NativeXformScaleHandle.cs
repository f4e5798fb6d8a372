using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System;

public sealed partial class NativeXformScaleHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord124* pPtr;

    public unsafe NativeXformScaleHandle(IXformScaleManager* scaleManager)
    {
        // scaleManager goes into the new record as given. GetModelPointer and op_MemberSelection
        // read it back from the first slot.
        pPtr = NativeBlock.New<NativeInterop.NativeRecord124>(scaleManager);
    }

    private unsafe void DestroyHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformScaleManager* GetModelPointer()
    {
        // The slot is read afresh on every call, so after reset this returns whatever
        // ResetScaleManager left there.
        var pNative = *(IXformScaleManager**)pPtr;
        GC.KeepAlive(this);
        return pNative;
    }

    [SpecialName]
    public unsafe IXformScaleManager* op_MemberSelection()
    {
        var pNative = *(IXformScaleManager**)pPtr;
        GC.KeepAlive(this);
        return pNative;
    }

    public unsafe void reset()
    {
        NativeModule.ResetScaleManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
