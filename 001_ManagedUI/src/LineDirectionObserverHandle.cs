/*
 * Owns a native memory block for a line-direction observer. It supports only a native reset and
 * release through NativeBlock.Free, and release works the same whether it is triggered by Dispose
 * or by finalization.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class LineDirectionObserverHandle : IDisposable
{
    /// <summary>
    /// The owned block. Its contents are never read from managed code.
    /// </summary>
    private unsafe global::NativeInterop.Blob16N73* pPtr;

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Delegates to a native helper and keeps the handle alive for the duration of the call.
    /// </summary>
    public unsafe void reset()
    {
        global::NativeMethods.ResetLineDirectionObserverPointer(this.pPtr);
        global::System.GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool value0)
    {
        if (value0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    /// <summary>
    /// Frees the block and suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
