/*
 * Owns one native block whose first eight bytes hold the address of an editable trim method nested
 * in the dynamic trim manager interface. GetEditableTrimMethod and op_MemberSelection both return
 * that address cast to the interface pointer. reset passes the block to a native reset, and
 * Dispose frees it through NativeBlock.Free on either path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// Generated Source

public sealed unsafe partial class WireframeEditableTrimMethodHandle : System.IDisposable
{
    #region Fields
    private unsafe NativeInterop.NativeRecord103* pPtr;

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
    public unsafe IWireframeDynamicTrimManager.IEditableTrimMethod* GetEditableTrimMethod()
    {
        // A 64-bit read of the block's first field. GC.KeepAlive after it stops this handle from
        // being collected before the read completes.
        var trimMethod = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeDynamicTrimManager.IEditableTrimMethod*)trimMethod;
    }

    /// <summary>
    /// Same read as GetEditableTrimMethod, under the member-selection operator name.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeDynamicTrimManager.IEditableTrimMethod* op_MemberSelection()
    {
        var trimMethod = *(long*)pPtr;
        GC.KeepAlive(this);
        return (IWireframeDynamicTrimManager.IEditableTrimMethod*)trimMethod;
    }
    #endregion

    #region Methods
    public unsafe void reset()
    {
        NativeMethods.ResetEditableTrimMethod(pPtr);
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
            // Dispose(true) frees the block, then SuppressFinalize tells the runtime not to run a
            // finalizer for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    #endregion
}
