/*
 * Owns a native memory block for a length-model observer. It offers no accessor, only a native
 * reset call and disposal, which frees the block through NativeBlock.Free on both the disposing
 * and the finalizing path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class LengthModelObserverHandle : IDisposable
{
    /// <summary>
    /// The owned block. Nothing in this class reads its contents; it is only reset or freed.
    /// </summary>
    private unsafe global::NativeInterop.Blob16N72* pPtr;

    private unsafe void DestroyPointer()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// Passes the block to a native helper and does nothing else on the managed side.
    /// </summary>
    public unsafe void reset()
    {
        global::NativeMethods.ResetLengthModelObserverPointer(this.pPtr);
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
