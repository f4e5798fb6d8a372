using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public sealed unsafe partial class NativeEntityHandle : IDisposable
{
    /// <summary>
    /// Points at a native smart-pointer record whose first 8 bytes hold the raw interface pointer.
    /// </summary>
    private NativeRecord47* pPtr;

    /// <summary>
    /// Allocates the native record and stores the entity method interface pointer in it.
    /// </summary>
    public NativeEntityHandle(IMeshRefineManager.IEditableEntityMethod* entityMethod)
    {
        pPtr = NativeBlock.New<NativeRecord47>(entityMethod);
    }

    /// <summary>
    /// Frees the native record when the handle is disposed.
    /// </summary>
    private void DestroyPointer()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Frees the native record when the handle is finalized.
    /// </summary>
    private void FinalizePointer()
    {
        NativeBlock.Free(ref pPtr);
    }

    #region Auto generated methods
    /// <summary>
    /// Gets a reference to the object owned by this smart pointer.
    /// </summary>
    /// <return>A pointer to the object owned by this smart pointer.</return>
    /// <remarks>
    /// Internally, this method retrieves a pointer to the internal data of
    /// the core smart pointer object, owned by this managed smart pointer
    /// and returns that result.
    /// </remarks>
    public IMeshRefineManager.IEditableEntityMethod* GetEntityMethod()
    {
        // Reads the first 64-bit word of the record as the object address, so this assumes a
        // 64-bit process.
        var tmp__ = *((long*)pPtr);
        GC.KeepAlive(this);
        return (IMeshRefineManager.IEditableEntityMethod*)tmp__;
    }

    /// <summary>
    /// Let's the C# copmiler know about the -> member selection operator.
    /// </summary>
    [SpecialName]
    public IMeshRefineManager.IEditableEntityMethod* op_MemberSelection()
    {
        var tmp__ = *((long*)pPtr);
        GC.KeepAlive(this);
        return (IMeshRefineManager.IEditableEntityMethod*)tmp__;
    }

    /// <summary>
    /// Releases the native object held by the smart pointer; later GetEntityMethod calls return
    /// whatever the record then holds.
    /// </summary>
    public void reset()
    {
        NativeMethods.ResetEntityMethodPointer(pPtr);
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
