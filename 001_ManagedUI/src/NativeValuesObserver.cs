/*
 * Owns a native block for a values observer, allocated through NativeBlock and freed on Dispose.
 * EditableValueViewModelBase creates two of these; for each one it reads the observer pointer with
 * op_MemberSelection, detaches it through Module1.DetachValuesObserver, calls reset, and disposes
 * the handle last.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValuesObserver : IDisposable
{
    private unsafe NativeInterop.Blob16N05* pPtr;

    /// <summary>
    /// The CAD core stand-in sends no change notices, so the block holds no observer yet.
    /// </summary>
    public unsafe NativeValuesObserver() {
        pPtr = NativeBlock.New<NativeInterop.Blob16N05>(null);
    }

    private unsafe void ReleaseOnDispose() {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void ReleaseOnFinalize() {
        NativeBlock.Free(ref pPtr);
    }

    [SpecialName]
    public unsafe ManagedUI.Interop.ValuesObserverNative* op_MemberSelection() {
        // Reads the first pointer-sized slot of the block as the observer pointer. KeepAlive keeps
        // the handle alive until the read is done.
        ManagedUI.Interop.ValuesObserverNative* value = *(ManagedUI.Interop.ValuesObserverNative**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    public unsafe void reset() {
        // Hands the block itself to Module1.ResetValuesObserver. EditableValueViewModelBase calls
        // this only after detaching the pointer read by op_MemberSelection.
        Module1.ResetValuesObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.ReleaseOnDispose();
        } else {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
