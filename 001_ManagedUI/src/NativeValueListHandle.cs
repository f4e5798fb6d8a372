using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public sealed unsafe partial class NativeValueListHandle : IDisposable
{
    /// <summary>
    /// Points at the native record for a value list; the first word holds the pointer returned by
    /// op_MemberSelection.
    /// </summary>
    private Blob16N09* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public NativeValueListHandle()
    {
        pPtr = NativeBlock.New<Blob16N09>(null);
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
    /// <summary>
    /// Let's the C# copmiler know about the -> member selection operator.
    /// </summary>
    [SpecialName]
    public ManagedUI.Interop.FaceRef* op_MemberSelection()
    {
        // Reads the first 64-bit word as the face pointer, which ties this code to a 64-bit
        // process.
        var tmp__ = *((long*)pPtr);
        GC.KeepAlive(this);
        return (ManagedUI.Interop.FaceRef*)tmp__;
    }

    public void reset()
    {
        NativeMethods.ResetValueListPointer(pPtr);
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
