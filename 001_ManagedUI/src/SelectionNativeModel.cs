/*
 * Holds the native editable-selection pointer inside a native block that the constructor
 * allocates. SelectionModelBase reads the pointer back through @get and frees the block with
 * Dispose. @get and op_MemberSelection return the same value, read from the block's first field.
 * reset clears the block through a native call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SelectionNativeModel : IDisposable
{
#pragma warning disable 0169
    private unsafe NativeInterop.NativeRecord48* pPtr;
#pragma warning restore 0169

    public unsafe SelectionNativeModel(IMeshRefineManager.IEditableSelectionType* selectionType)
    {
        this.pPtr = NativeBlock.New<NativeInterop.NativeRecord48>(selectionType);
    }

    private unsafe void ReleaseOnDispose()
    {
        // Both release paths call NativeBlock.Free by ref, so Free can update the field in place.
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public unsafe IMeshRefineManager.IEditableSelectionType* @get()
    {
        // Reinterprets the start of the block as the stored selection pointer. GC.KeepAlive keeps
        // this object reachable until the read has finished.
        IMeshRefineManager.IEditableSelectionType* ptr1 = *((IMeshRefineManager.IEditableSelectionType**) this.pPtr);
        GC.KeepAlive(this);
        return (IMeshRefineManager.IEditableSelectionType*) ptr1;
    }

    public unsafe IMeshRefineManager.IEditableSelectionType* op_MemberSelection()
    {
        IMeshRefineManager.IEditableSelectionType* ptr1 = *((IMeshRefineManager.IEditableSelectionType**) this.pPtr);
        GC.KeepAlive(this);
        return (IMeshRefineManager.IEditableSelectionType*) ptr1;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSelectionNativeModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
