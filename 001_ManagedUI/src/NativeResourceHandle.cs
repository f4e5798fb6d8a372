/*
 * Holds a native block allocated with a null target and frees it on disposal; reset passes the
 * block to Module1 without changing the pointer field.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeResourceHandle : IDisposable
{
  private unsafe Blob16N40* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe NativeResourceHandle()
  {
    this.pPtr = NativeBlock.New<Blob16N40>(null);
  }

  private unsafe void OnDispose()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  private unsafe void OnFinalize()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  public unsafe void reset()
  {
    Module1.ResetNativeResource(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.OnDispose();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    // Explicit disposal frees the block first and then suppresses finalization for this object.
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
