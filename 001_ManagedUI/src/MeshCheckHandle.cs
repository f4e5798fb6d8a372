/*
 * Owns a native block, made by NativeBlock.New from a mesh-check manager pointer, and frees it on
 * Dispose. GetNativeModel and op_MemberSelection both read a manager pointer from the start of the
 * block. Those two accessors and reset all dereference or pass m_ptr, so they belong before
 * Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class MeshCheckHandle : IDisposable
{
  private unsafe NativeInterop.NativeRecord29* m_ptr;

  public unsafe MeshCheckHandle(IMeshCheckManager* meshCheckManager)
  {
    m_ptr = NativeBlock.New<NativeInterop.NativeRecord29>(meshCheckManager);
  }

  private unsafe void Dispose_cpp_MeshCheckHandle()
  {
    NativeBlock.Free(ref m_ptr);
  }

  private unsafe void Dispose_cpp_MeshCheckHandle_static()
  {
    NativeBlock.Free(ref m_ptr);
  }

  public unsafe IMeshCheckManager* GetNativeModel()
  {
    IMeshCheckManager* ret = *(IMeshCheckManager**)m_ptr;
    GC.KeepAlive(this);
    return ret;
  }

  public unsafe IMeshCheckManager* op_MemberSelection()
  {
    IMeshCheckManager* ret = *(IMeshCheckManager**)m_ptr;
    GC.KeepAlive(this);
    return ret;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetMeshCheck(m_ptr);
    GC.KeepAlive(this);
  }

  #region Dispose

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Both branches free the block through the same call, so explicit disposal and the false path
    // release it alike.
    if (disposing)
    {
      Dispose_cpp_MeshCheckHandle();
    }
    else
    {
      Dispose_cpp_MeshCheckHandle_static();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
} // class MeshCheckHandle
