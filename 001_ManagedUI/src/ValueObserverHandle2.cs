/*
 * Owning wrapper around a native block for a value observer. op_MemberSelection reads the observer
 * slot pointer stored at the block's start, and EditableValueViewModel3 passes it to
 * DestroyManagedObserver before calling reset and then Dispose.
 */
using NativeInterop;
using System;

/// <summary />
public sealed unsafe partial class ValueObserverHandle2 : IDisposable
{
  Blob16N19* pPtr;

  void DestroyPointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  void FinalizePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary />
  public ManagedUI.Interop.DynamicTrimValuesObserverSlot* op_MemberSelection()
    => *(ManagedUI.Interop.DynamicTrimValuesObserverSlot**)pPtr;

  /// <summary />
  public void reset()
    => NativeMethods.ResetValueObserver(pPtr);

  void Dispose(bool disposing)
  {
    if (disposing)
    {
      DestroyPointer();
    }
    else
    {
      FinalizePointer();
    }
  }

  /// <summary />
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
