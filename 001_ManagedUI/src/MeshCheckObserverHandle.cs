/*
 * Owns a native block for a mesh-check observer and frees it on Dispose. The reset method passes
 * the block to NativeMethods.ResetMeshCheckObserver, so it belongs before Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class MeshCheckObserverHandle : IDisposable
{
  private unsafe NativeInterop.Blob16N29* m_ptr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe MeshCheckObserverHandle()
  {
    m_ptr = NativeBlock.New<NativeInterop.Blob16N29>(null);
  }

  private unsafe void Dispose_cpp_MeshCheckObserverHandle()
  {
    NativeBlock.Free(ref m_ptr);
  }

  private unsafe void Dispose_cpp_MeshCheckObserverHandle_static()
  {
    NativeBlock.Free(ref m_ptr);
  }

  public unsafe void reset()
  {
    NativeMethods.ResetMeshCheckObserver(m_ptr);
    GC.KeepAlive(this);
  }

  #region Dispose

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Either value of disposing frees the block through NativeBlock.Free.
    if (disposing)
    {
      Dispose_cpp_MeshCheckObserverHandle();
    }
    else
    {
      Dispose_cpp_MeshCheckObserverHandle_static();
    }
  }

  public void Dispose()
  {
    // The block is freed first, then GC.SuppressFinalize opts this object out of finalization.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
} // class MeshCheckObserverHandle
