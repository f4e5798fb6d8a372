/*
 * Owns a native record whose first field holds an IMeshTrimToSurfaceManager pointer. GetModel and
 * op_MemberSelection read that field, and Dispose or reset release the record. Both Dispose paths
 * free it through NativeBlock.Free, with the field passed by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle6 : IDisposable
{
    private unsafe NativeInterop.NativeRecord59* pPtr;

    private unsafe void ReleaseManaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseUnmanaged()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IMeshTrimToSurfaceManager* GetModel()
    {
        // Dereferences pPtr as a pointer to a pointer, so pPtr must be non-null and not yet freed.
        IMeshTrimToSurfaceManager* result = *(IMeshTrimToSurfaceManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IMeshTrimToSurfaceManager* op_MemberSelection()
    {
        // Same read as GetModel, under the member-access operator name.
        IMeshTrimToSurfaceManager* result = *(IMeshTrimToSurfaceManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Frees the native record and clears the field, so it no longer points at freed memory.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.Free(pPtr);
        pPtr = null;
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the same field; disposing only chooses which helper does it.
        if (disposing)
        {
            ReleaseManaged();
            return;
        }
        ReleaseUnmanaged();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
