/*
 * Owns a native block whose start holds a wireframe-join manager pointer, and frees it on Dispose.
 * GetNativeModel and op_MemberSelection read that same location and so return the same pointer.
 * Both, like reset, rely on m_ptr still pointing at the live block, so they must be called before
 * Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeJoinHandle : IDisposable
{
  private unsafe NativeInterop.NativeRecord105* m_ptr;

  private unsafe void Dispose_cpp_WireframeJoinHandle()
  {
    NativeBlock.Free(ref m_ptr);
  }

  private unsafe void Dispose_cpp_WireframeJoinHandle_static()
  {
    NativeBlock.Free(ref m_ptr);
  }

  public unsafe IWireframeJoinManager* GetNativeModel()
  {
    IWireframeJoinManager* ret = *(IWireframeJoinManager**)m_ptr;
    GC.KeepAlive(this);
    return ret;
  }

  public unsafe IWireframeJoinManager* op_MemberSelection()
  {
    IWireframeJoinManager* ret = *(IWireframeJoinManager**)m_ptr;
    GC.KeepAlive(this);
    return ret;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetWireframeJoin(m_ptr);
    GC.KeepAlive(this);
  }

  #region Dispose

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Both branches free the block the same way.
    if (disposing)
    {
      Dispose_cpp_WireframeJoinHandle();
    }
    else
    {
      Dispose_cpp_WireframeJoinHandle_static();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
} // class WireframeJoinHandle
