/*
 * Wraps two native blocks behind disposable handles. EntityMethodHandle reads the editable entity
 * method pointer stored at the start of its block and can pass the block to a native reset.
 * ModelObserverHandle7 passes its block and a new observer pointer to a native reset. Both classes
 * free their block through NativeBlock.Free, whether release comes from Dispose or from the
 * finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using NativeLayouts;

/// <summary>
/// Owns the native shared pointer to an editable entity method.
/// </summary>
public sealed partial class EntityMethodHandle : IDisposable
{
  private unsafe NativeBlock16_43* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    // The field is passed by reference, so Free is able to update it as well as release the memory
    // it points to.
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* NativeEntityMethod()
  {
    // The block is treated as holding a pointer, and that first pointer-sized value is what gets
    // returned, not the block address itself.
    var pointer = *(IMeshSmoothAreaManager.IEditableEntityMethod**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* op_MemberSelection()
  {
    var pointer = *(IMeshSmoothAreaManager.IEditableEntityMethod**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetEntityMethodPtr( pPtr );
    GC.KeepAlive( this );
  }

  ~EntityMethodHandle()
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
    // Suppressing finalization after Dispose means the finalizer will not call Free on the same
    // block a second time.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
}


/// <summary>
/// Owns the native shared pointer to an entity method observer.
/// </summary>
public sealed partial class ModelObserverHandle7 : IDisposable
{
  private unsafe NativeBlock16_120* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe void reset( ManagedUI.Interop.IEntityMethodObserver* ptr )
  {
    // Both the handle's block and the new observer pointer go to the native call; this class does
    // not read the pointer itself.
    NativeMethods.ResetEntityMethodObserverPtr( pPtr, ptr );
    GC.KeepAlive( this );
  }

  ~ModelObserverHandle7()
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
