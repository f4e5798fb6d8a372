/*
 * Owns a native block for a surface-normal-set observer, created at construction with a null
 * payload. reset passes the block and an observer pointer to a native routine. Dispose frees the
 * block. GC.KeepAlive follows each native call so the handle is not collected while the block is
 * in use.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class SurfaceNormalSetObserverHandle : IDisposable {
    private NativeLayouts.NativeBlock16_132* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public SurfaceNormalSetObserverHandle() {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_132>(null);
    }

    private void DisposeManaged() {
        global::NativeBlock.Free(ref pPtr);
    }

    private void DisposeNative() {
        global::NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// The observer pointer is passed together with the block; the handle does not store ptr
    /// itself.
    /// </summary>
    public void reset(ManagedUI.Interop.SurfaceNormalSetObserverImpl* ptr) {
        NativeMethods.ResetSurfaceNormalSetObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            DisposeManaged();
        } else {
            DisposeNative();
        }
    }

    /// <summary>
    /// Frees the block through Dispose(true), then suppresses finalization.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
