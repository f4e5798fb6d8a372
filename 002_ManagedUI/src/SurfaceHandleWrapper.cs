using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;

/// <summary>
///     A smart pointer to 'IMeshTrimToSurfaceManager'.
/// </summary>
public sealed unsafe partial class SurfaceHandleWrapper : IDisposable {
    /// <summary>
    /// Native storage whose first field holds the IMeshTrimToSurfaceManager pointer; both accessors
    /// read it from there.
    /// </summary>
    private NativeLayouts.NativeBlock16_52* pPtr;

    public SurfaceHandleWrapper(IMeshTrimToSurfaceManager* trimToSurfaceManager) {
        pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_52>(trimToSurfaceManager);
    }

    private void ReleaseOnDispose() {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseOnFinalize() {
        NativeBlock.Free(ref pPtr);
    }

    #region Properties
    /// <summary>
    ///     Retrieves the raw 'IMeshTrimToSurfaceManager*'.
    /// </summary>
    public IMeshTrimToSurfaceManager* GetSurfaceManager() {
        // Reads the pointer at the start of the block; KeepAlive keeps this wrapper from being
        // finalized during the read.
        IMeshTrimToSurfaceManager* value = *(IMeshTrimToSurfaceManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }
    #endregion
    #region Mimics native C++ class 'IMeshTrimToSurfaceManager*'
    /// <summary>
    ///     The member selection operator (->).
    /// </summary>
    [SpecialName] public IMeshTrimToSurfaceManager* op_MemberSelection() {
        // Same read as GetSurfaceManager, named so it can stand in for operator-> on the native
        // smart pointer.
        IMeshTrimToSurfaceManager* value = *(IMeshTrimToSurfaceManager**)pPtr;
        GC.KeepAlive(this);
        return value;
    }
    #endregion
    #region Methods
    /// <summary>
    ///     Resets the value of this smart pointer.
    /// </summary>
    public void reset() {
        // Releases the held native manager through Module1.ResetTrimToSurfaceManager; the wrapper
        // itself stays usable.
        Module1.ResetTrimToSurfaceManager(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // The disposing and finalizing paths use different release routines, so the finalizer path
        // never touches other managed objects.
        if ( disposing ) {
            ReleaseOnDispose();
        }
        else {
            ReleaseOnFinalize();
        }
    }
    /// <summary>
    ///     Disposes this 'SurfaceHandleWrapper'. Please do not use the 'SurfaceHandleWrapper' instance
    ///     after it has been disposed.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        // Suppressed because the native block has already been released on the dispose path.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
