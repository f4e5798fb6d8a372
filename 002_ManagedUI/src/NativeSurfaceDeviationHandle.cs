/*
 * Owns a native memory block through which the deviation-analysis manager pointer is reached.
 * GetNativeDeviation reads the pointer out of the block, and op_MemberSelection returns the same
 * value. reset passes the block to a native routine, and Dispose frees it. The public members that
 * reach the block end with GC.KeepAlive so the handle stays reachable until the native access
 * finishes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeSurfaceDeviationHandle : IDisposable {
    private NativeLayouts.NativeBlock16_65* pPtr;

    private void DisposeManaged() {
        global::NativeBlock.Free(ref pPtr);
    }

    private void DisposeNative() {
        global::NativeBlock.Free(ref pPtr);
    }

    public ISurfaceToSurfaceDeviationAnalysisManager* GetNativeDeviation() {
        // The block is read as a pointer to a pointer, so the manager pointer comes from its first
        // pointer-sized slot.
        ISurfaceToSurfaceDeviationAnalysisManager* model = *(ISurfaceToSurfaceDeviationAnalysisManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public ISurfaceToSurfaceDeviationAnalysisManager* op_MemberSelection() {
        return GetNativeDeviation();
    }

    /// <summary>
    /// The block is handed to the native routine; KeepAlive holds the handle reachable until that
    /// call returns.
    /// </summary>
    public void reset() {
        NativeMethods.ResetSurfaceDeviationManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Both branches free the block through NativeBlock.Free; the flag only picks which helper
        // runs.
        if (disposing) {
            DisposeManaged();
        } else {
            DisposeNative();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
