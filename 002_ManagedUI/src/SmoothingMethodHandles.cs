/*
 * Wraps two native blocks in disposable handles. SmoothingMethodHandle reads the editable
 * smoothing method pointer stored at the start of its block and can pass the block to a native
 * reset. SmoothingMethodObserverHandle2 passes its block and a new observer pointer to a native
 * reset. Whether release comes from Dispose or from the finalizer, each class frees its block
 * through NativeBlock.Free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using NativeLayouts;

/// <summary>
/// Owns the native shared pointer to an editable smoothing method.
/// </summary>
public sealed partial class SmoothingMethodHandle : IDisposable
{
  private unsafe NativeBlock16_45* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    // Passing the field by reference lets Free update it as well as release the memory it points
    // to.
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe IMeshSmoothAreaManager.IEditableSmoothingMethod* NativeSmoothingMethod()
  {
    // The block is read as holding a pointer, and its first pointer-sized value is returned
    // instead of the block address.
    var pointer = *(IMeshSmoothAreaManager.IEditableSmoothingMethod**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe IMeshSmoothAreaManager.IEditableSmoothingMethod* op_MemberSelection()
  {
    var pointer = *(IMeshSmoothAreaManager.IEditableSmoothingMethod**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetSmoothingMethodPtr( pPtr );
    GC.KeepAlive( this );
  }

  ~SmoothingMethodHandle()
  {
    Dispose( false );
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
  {
    if ( disposing )
    {
      ReleaseOnDispose();
    }
    else
    {
      ReleaseOnFinalize();
    }
  }

  public void Dispose()
  {
    Dispose( true );
    // After Dispose has freed the block, suppressing finalization stops the finalizer from freeing
    // it a second time.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
}


/// <summary>
/// Owns the native shared pointer to a smoothing method observer.
/// </summary>
public sealed partial class SmoothingMethodObserverHandle2 : IDisposable
{
  private unsafe NativeBlock16_122* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe void reset( ManagedUI.Interop.ISmoothingMethodObserver* ptr )
  {
    // The block and the supplied observer pointer are both passed to the native call, and this
    // class keeps no copy of the pointer.
    NativeMethods.ResetSmoothingMethodObserverPtr( pPtr, ptr );
    GC.KeepAlive( this );
  }

  ~SmoothingMethodObserverHandle2()
  {
    Dispose( false );
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
  {
    if ( disposing )
    {
      ReleaseOnDispose();
    }
    else
    {
      ReleaseOnFinalize();
    }
  }

  public void Dispose()
  {
    Dispose( true );
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
}
