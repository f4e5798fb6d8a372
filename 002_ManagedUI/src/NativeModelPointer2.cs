/*
 * Owns a native block, allocated by NativeBlock.New with the spline refit manager pointer, and
 * reads that pointer back on demand. Both dispose paths free the block through NativeBlock.Free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeModelPointer2 : IDisposable
{
    private NativeLayouts.NativeBlock16_74* pPtr;

    public unsafe NativeModelPointer2(IWireframeSplineRefitManager* nativeModel)
    {
        pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_74>(nativeModel);
    }

    private void DisposeInternal()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void DisposeInternalNonDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IWireframeSplineRefitManager* @get()
    {
        // Reads the first eight bytes of the block as the manager address; op_MemberSelection
        // below does the same read.
        var rawOut = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeSplineRefitManager*)rawOut;
    }

    [SpecialName]
    public unsafe IWireframeSplineRefitManager* op_MemberSelection()
    {
        var rawOut = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeSplineRefitManager*)rawOut;
    }

    /// <summary>
    /// Hands the native block to native code through Module1.ResetSplineRefitManager. GC.KeepAlive
    /// keeps this wrapper, and its block, alive until that call returns.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetSplineRefitManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the block in the same way, whether or not the call comes from an
        // explicit Dispose.
        if (disposing)
            DisposeInternal();
        else
            DisposeInternalNonDisposing();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
