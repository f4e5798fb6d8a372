using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public sealed unsafe partial class NativeObserverHandle10 : IDisposable
{
    /// <summary>
    /// Points at the native record for the observer; only reset and Dispose reach it from managed
    /// code.
    /// </summary>
    private Blob16N47* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public NativeObserverHandle10()
    {
        pPtr = NativeBlock.New<Blob16N47>(null);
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
        NativeMethods.ResetObserverPointer(pPtr);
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
