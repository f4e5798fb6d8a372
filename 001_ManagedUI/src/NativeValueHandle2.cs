using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public sealed unsafe partial class NativeValueHandle2 : IDisposable
{
    /// <summary>
    /// Points at the native record for the value; only reset and Dispose reach it from managed
    /// code.
    /// </summary>
    private Blob16N46* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public NativeValueHandle2()
    {
        pPtr = NativeBlock.New<Blob16N46>(null);
    }

    private void DestroyPointer()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizePointer()
    {
        NativeBlock.Free(ref pPtr);
    }

    #region Auto generated methods
    public void reset()
    {
        NativeMethods.ResetValuePointer(pPtr);
        GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// disposing true destroys the pointer record deterministically; false takes the finalizer path
    /// instead.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    /// <summary>
    /// Releases all resources used by this object.
    /// </summary>
    /// <remarks>
    /// Calls <see cref="Dispose(bool)" /> with
    /// <see langword="true" /> as the value for the argument
    /// <strong>
    /// disposing
    /// </strong>
    /// .
    /// </remarks>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
