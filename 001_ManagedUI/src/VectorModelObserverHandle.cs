/*
 * Owns a native memory block for a vector-model observer. It allows only a native reset and
 * release through NativeBlock.Free, and release behaves the same on the disposing and the
 * finalizing path.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class VectorModelObserverHandle : IDisposable
{
    /// <summary>
    /// The owned block. Its contents are never read from managed code.
    /// </summary>
    private unsafe global::NativeInterop.Blob16N74* pPtr;

    private unsafe void DestroyPointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Hands the block to a native helper. GC.KeepAlive keeps the handle alive until the call
    /// returns.
    /// </summary>
    public unsafe void reset()
    {
        global::NativeMethods.ResetVectorModelObserverPointer(this.pPtr);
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
    /// Runs the disposing path and then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
