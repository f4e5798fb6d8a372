using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using ManagedUI.Interop;

/// <summary>
///     A smart pointer to 'NativeModelData'.
/// </summary>
public sealed unsafe partial class ModelHandleWrapper : IDisposable {
    /// <summary>
    /// Native smart-pointer storage for NativeModelData, replaced through reset.
    /// </summary>
    private NativeLayouts.NativeBlock16_129* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ModelHandleWrapper() {
        pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_129>(null);
    }

    private void ReleaseOnDispose() {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseOnFinalize() {
        NativeBlock.Free(ref pPtr);
    }

    #region Methods
    /// <summary>
    ///     Resets the value of this smart pointer to ptr.
    /// </summary>
    public void reset(NativeModelData* ptr) {
        // Hands ptr to the native smart pointer through Module1.ResetTrimToSurfaceObserver, which
        // then owns it; callers must not free ptr themselves.
        Module1.ResetTrimToSurfaceObserver(pPtr,
                    ptr);
        GC.KeepAlive(this);
    }
    #endregion
    #region Disposal
    /// <summary>
    ///     Disposes this 'ModelHandleWrapper'. You should call this method at the end of the 'ModelHandleWrapper's lifetime in a 'finally'
    ///     block of a 'try' to release any memory, process resources or other resources owned by the
    ///     underlying native C++ class in an orderly manner. Please do not use the 'ModelHandleWrapper' instance
    ///     after it has been disposed.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // With true, releases through ReleaseOnDispose; from the finalizer, through
        // ReleaseOnFinalize instead.
        if ( disposing ) {
            ReleaseOnDispose();
        }
        else {
            ReleaseOnFinalize();
        }
    }
    public void Dispose() {
        Dispose(true);
        // Skips the finalizer once the native block has been released here.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
