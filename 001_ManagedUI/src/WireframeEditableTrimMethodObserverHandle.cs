/*
 * Owns one native block for the editable trim method observer and gives no access to its contents.
 * reset forwards the block to a native reset call. Dispose frees the block with NativeBlock.Free
 * whether called with true or false.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// Generated Source

public sealed unsafe partial class WireframeEditableTrimMethodObserverHandle : System.IDisposable
{
    #region Fields
    private unsafe NativeInterop.Blob16N69* pPtr;

    private unsafe void ReleaseOnDispose()
    {
        // The field is passed by ref, so the free call can write it back.
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }
    #endregion

    #region Properties and operators
    #endregion

    #region Methods
    public unsafe void reset()
    {
        // KeepAlive holds this handle reachable until the native reset returns, so the handle
        // cannot be collected during the call.
        NativeMethods.ResetEditableTrimMethodObserver(pPtr);
        GC.KeepAlive(this);
    }
    #endregion

    #region IDisposable members

    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose(
    [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseOnDispose();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        /// <summary>
        /// Disposes this object. Called by explicitly by the user.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    #endregion
}
