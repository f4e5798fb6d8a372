/*
 * Wraps two native blocks in disposable handles. SelectionTypeHandle reads the editable selection
 * type pointer stored at the start of its block and can pass the block to a native reset.
 * SelectionTypeObserverHandle2 hands its block and a new observer pointer to a native reset. Both
 * classes free their block through NativeBlock.Free, both on Dispose and on finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using NativeLayouts;

/// <summary>
/// Owns the native shared pointer to an editable selection type.
/// </summary>
public sealed partial class SelectionTypeHandle : IDisposable
{
  private unsafe NativeBlock16_44* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    // The field is passed by reference, which allows Free to update it along with releasing the
    // memory.
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe IMeshSmoothAreaManager.IEditableSelectionType* NativeSelectionType()
  {
    // The block's first pointer-sized value is read as the selection type pointer; the block
    // itself is not returned.
    var pointer = *(IMeshSmoothAreaManager.IEditableSelectionType**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe IMeshSmoothAreaManager.IEditableSelectionType* op_MemberSelection()
  {
    var pointer = *(IMeshSmoothAreaManager.IEditableSelectionType**)pPtr;
    GC.KeepAlive( this );
    return pointer;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetSelectionTypePtr( pPtr );
    GC.KeepAlive( this );
  }

  ~SelectionTypeHandle()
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
    // Finalization is suppressed once Dispose has freed the block, so the finalizer will not free
    // it again.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
}


/// <summary>
/// Owns the native shared pointer to a selection type observer.
/// </summary>
public sealed partial class SelectionTypeObserverHandle2 : IDisposable
{
  private unsafe NativeBlock16_121* pPtr;

  private unsafe void ReleaseOnDispose()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void ReleaseOnFinalize()
  {
    NativeBlock.Free(ref pPtr);
  }

  public unsafe void reset( ManagedUI.Interop.ISelectionTypeObserver* ptr )
  {
    // The native call receives both this handle's block and the observer pointer; this class does
    // not store the pointer itself.
    NativeMethods.ResetSelectionTypeObserverPtr( pPtr, ptr );
    GC.KeepAlive( this );
  }

  ~SelectionTypeObserverHandle2()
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
