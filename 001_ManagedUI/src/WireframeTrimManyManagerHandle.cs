/*
 * Owns one native block for the trim-many manager, whose first eight bytes hold the manager's
 * interface address. GetNativeModel and op_MemberSelection return that address as a typed pointer,
 * and the trim-many model base reaches the manager through GetNativeModel. reset forwards the
 * block to a native reset, and both dispose paths free it through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// Generated Source

public sealed unsafe partial class WireframeTrimManyManagerHandle : System.IDisposable
{
    #region Fields
    private unsafe NativeInterop.NativeRecord110* pPtr;

    private unsafe void ReleaseOnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }
    #endregion

    #region Properties and operators
    public unsafe IWireframeTrimManyManager* GetNativeModel()
    {
        // Reads the stored address as a 64-bit value. The KeepAlive after it keeps the handle
        // alive until the read has happened.
        var nativeModel = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeTrimManyManager*)nativeModel;
    }

    [SpecialName]
    public unsafe IWireframeTrimManyManager* op_MemberSelection()
    {
        var nativeModel = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeTrimManyManager*)nativeModel;
    }
    #endregion

    #region Methods
    public unsafe void reset()
    {
        NativeMethods.ResetTrimManyManager(pPtr);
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
            // Frees the block, then SuppressFinalize stops the runtime from finalizing this
            // object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    #endregion
}
