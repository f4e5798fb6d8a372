/*
 * Owns one native block for the dynamic trim manager. The first eight bytes of the block hold the
 * address of the manager interface, which GetNativeModel and op_MemberSelection return as a typed
 * pointer. reset forwards the block to a native reset call, and both dispose paths free the block
 * through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// Generated Source

public sealed unsafe partial class WireframeDynamicTrimManagerHandle : System.IDisposable
{
    #region Fields
    private unsafe NativeInterop.NativeRecord104* pPtr;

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
    public unsafe IWireframeDynamicTrimManager* GetNativeModel()
    {
        // Reads the first 64 bits of the block as an address. GC.KeepAlive after the read keeps
        // this handle, and so its block, from being collected before the read completes.
        var nativeModel = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeDynamicTrimManager*)nativeModel;
    }

    /// <summary>
    /// Gives the same result as GetNativeModel under the member-selection operator name, marked
    /// SpecialName.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeDynamicTrimManager* op_MemberSelection()
    {
        var nativeModel = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeDynamicTrimManager*)nativeModel;
    }
    #endregion

    #region Methods
    public unsafe void reset()
    {
        NativeMethods.ResetDynamicTrimManager(pPtr);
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
            // Dispose(true) frees the block, then SuppressFinalize tells the runtime not to
            // finalize this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    #endregion
}
