/*
 * Wraps an ISurfaceNormalSetManager pointer in a native memory block. The constructor passes the
 * pointer to NativeBlock.New. GetNativeModel reads the block's first slot back as the manager
 * pointer, and op_MemberSelection returns the same value. reset hands the block to a native
 * routine, and Dispose frees it. The public members that touch the block keep the handle alive
 * until their native access is done.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeSurfaceNormalSetHandle : IDisposable {
    private NativeLayouts.NativeBlock16_64* pPtr;

    /// <summary>
    /// The pointer passed here becomes the block's payload; the handle does not check it for null.
    /// </summary>
    public NativeSurfaceNormalSetHandle(ISurfaceNormalSetManager* nativeModel) {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_64>(nativeModel);
    }

    private void DisposeManaged() {
        global::NativeBlock.Free(ref pPtr);
    }

    private void DisposeNative() {
        global::NativeBlock.Free(ref pPtr);
    }

    public ISurfaceNormalSetManager* GetNativeModel() {
        // The block is treated as a pointer to a pointer, so the first pointer-sized slot is
        // returned.
        ISurfaceNormalSetManager* model = *(ISurfaceNormalSetManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public ISurfaceNormalSetManager* op_MemberSelection() {
        return GetNativeModel();
    }

    /// <summary>
    /// NativeBackedViewModel calls this during ReleaseBindings, after all bound commands and
    /// properties have been cleared.
    /// </summary>
    public void reset() {
        NativeMethods.ResetSurfaceNormalSetManager(pPtr);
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
    /// Frees the block and suppresses finalization; KeepAlive holds the handle reachable until both
    /// calls are done.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
