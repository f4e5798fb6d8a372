/*
 * Owns a native block for a wireframe-join observer. The reset method passes it to
 * NativeMethods.ResetWireframeJoinObserver, and Dispose frees it through NativeBlock.Free whatever
 * disposing is, so reset belongs before Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeJoinObserverHandle : IDisposable
{
  private unsafe NativeInterop.Blob16N71* m_ptr;

  private unsafe void Dispose_cpp_WireframeJoinObserverHandle()
  {
    NativeBlock.Free(ref m_ptr);
  }

  private unsafe void Dispose_cpp_WireframeJoinObserverHandle_static()
  {
    NativeBlock.Free(ref m_ptr);
  }

  public unsafe void reset()
  {
    NativeMethods.ResetWireframeJoinObserver(m_ptr);
    GC.KeepAlive(this);
  }

  #region Dispose

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      Dispose_cpp_WireframeJoinObserverHandle();
    }
    else
    {
      Dispose_cpp_WireframeJoinObserverHandle_static();
    }
  }

  public void Dispose()
  {
    // The block is freed first, and GC.KeepAlive below keeps the object reachable until the
    // opt-out from finalization has run.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
} // class WireframeJoinObserverHandle
