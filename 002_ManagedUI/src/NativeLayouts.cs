/*
 * Two small owners of native memory blocks allocated through NativeBlock.
 * XformTranslateToPlaneManagerPtr stores a translate-to-plane manager pointer in its block and
 * reads it back from the block's first pointer-sized slot. NativeTargetPtr starts with a block
 * built from null, and its target is supplied later through reset. In both classes Dispose(true)
 * and Dispose(false) free the block the same way, and the public Dispose also suppresses
 * finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class XformTranslateToPlaneManagerPtr : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_92* pPtr;

    public unsafe XformTranslateToPlaneManagerPtr(IXformTranslateToPlaneManager* nativeModel)
    {
        pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_92>(nativeModel);
    }

    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IXformTranslateToPlaneManager* @get()
    {
        // Reads the pointer stored in the block's first slot; get and op_MemberSelection return
        // the same value.
        IXformTranslateToPlaneManager* value = *(IXformTranslateToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    [SpecialName]
    public unsafe IXformTranslateToPlaneManager* op_MemberSelection()
    {
        IXformTranslateToPlaneManager* value = *(IXformTranslateToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    public unsafe void reset()
    {
        // The whole block, not the stored pointer, is handed to NativeMethods, so that call
        // decides what happens to the manager.
        NativeMethods.ResetTranslateToPlaneManager(pPtr);
        GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the block; the only difference is which helper is called.
        if (disposing)
        {
            OnDispose();
            return;
        }
        OnFinalize();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeTargetPtr : IDisposable
{
    private unsafe NativeLayouts.OpaqueBlock16Y* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeTargetPtr()
    {
        pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16Y>(null);
    }

    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset(NativeTarget* ptr)
    {
        // The block and the new target pointer are passed together to NativeMethods, which applies
        // the change.
        NativeMethods.ResetNativeTarget(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
            return;
        }
        OnFinalize();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
