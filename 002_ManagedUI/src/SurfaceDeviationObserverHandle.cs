/*
 * Owns a native block for a deviation observer. reset passes the block and an observer pointer to
 * a native routine. Dispose frees the block and suppresses finalization, with GC.KeepAlive holding
 * the handle reachable through each native call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class SurfaceDeviationObserverHandle : IDisposable {
    private NativeLayouts.NativeBlock16_133* pPtr;

    private void DisposeManaged() {
        global::NativeBlock.Free(ref pPtr);
    }

    private void DisposeNative() {
        global::NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// The block and the given observer pointer both go to the native routine; the handle keeps no
    /// copy of ptr itself.
    /// </summary>
    public void reset(ManagedUI.Interop.SurfaceDeviationObserverImpl* ptr) {
        NativeMethods.ResetSurfaceDeviationObserver(pPtr, ptr);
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
    /// Only this public entry reaches Dispose(true).
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
