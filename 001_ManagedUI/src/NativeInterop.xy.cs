using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle13 : IDisposable
{
  /// <summary>
  /// Native storage owned by this handle and released through reset or Dispose.
  /// </summary>
  private unsafe Blob16N41* pPtr;

  public unsafe void reset()
  {
    Module1.ResetModelObserver(this.pPtr);
    GC.KeepAlive((object) this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // The disposing flag picks OnDispose for an explicit call and OnFinalize when called from the
    // finalizer.
    if (disposing)
      this.OnDispose();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    // Suppressing the finalizer prevents a second release from the finalizer thread.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }
}
