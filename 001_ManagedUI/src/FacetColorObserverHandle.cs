/*
 * Owns a native block for a facet-color observer, allocated through NativeBlock and freed through
 * NativeBlock.Free on either Dispose path. reset hands the block to
 * Module1.ResetFacetColorObserver. NativeFacetsViewModelBase creates one and disposes it before
 * its model handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FacetColorObserverHandle : IDisposable
{
    private unsafe NativeInterop.Blob16N43* pPtr;

    /// <summary>
    /// The CAD core stand-in sends no change notices, so the block holds no observer yet.
    /// </summary>
    public unsafe FacetColorObserverHandle() {
        pPtr = NativeBlock.New<NativeInterop.Blob16N43>(null);
    }

    private unsafe void ReleaseOnDispose() {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseOnFinalize() {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// GC.KeepAlive keeps this handle reachable until the native call returns, so a finalizer
    /// cannot free pPtr in the middle of the call.
    /// </summary>
    public unsafe void reset() {
        Module1.ResetFacetColorObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.ReleaseOnDispose();
        } else {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
