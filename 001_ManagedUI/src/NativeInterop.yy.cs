using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeResourceHandle : IDisposable
{
  /// <summary>
  /// Native storage owned by this handle and released through reset or Dispose.
  /// </summary>
  private unsafe Blob16N40* pPtr;

  public unsafe void reset()
  {
    Module1.ResetNativeResource(this.pPtr);
    GC.KeepAlive((object) this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // The disposing flag picks OnDispose for explicit calls and OnFinalize for the finalizer.
    if (disposing)
      this.OnDispose();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    // Suppressing the finalizer prevents the finalizer thread from releasing the resource a second
    // time.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }
}
