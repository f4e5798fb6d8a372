/*
 * Owns a native block created with a null target. reset hands the block to Module1, and both
 * Dispose paths free it with NativeBlock.Free.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle13 : IDisposable
{
  private unsafe Blob16N41* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe ModelObserverHandle13()
  {
    this.pPtr = NativeBlock.New<Blob16N41>(null);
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
    // KeepAlive keeps the handle alive until the native call returns, so the block is not freed
    // mid-call.
    Module1.ResetModelObserver(this.pPtr);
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
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
