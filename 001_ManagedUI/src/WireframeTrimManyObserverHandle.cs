/*
 * Owns one native block for the trim-many observer; the trim-many model base disposes this handle
 * before the manager handle. It gives no access to the block, only a native reset and a disposal
 * that frees the block on either path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// Generated Source

public sealed unsafe partial class WireframeTrimManyObserverHandle : System.IDisposable
{
    #region Fields
    private unsafe NativeInterop.Blob16N76* pPtr;

    private unsafe void ReleaseOnDispose()
    {
        // The field is passed by ref, so NativeBlock.Free can write it back.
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
        // KeepAlive keeps this handle reachable until the native reset returns.
        NativeMethods.ResetTrimManyObserver(pPtr);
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
