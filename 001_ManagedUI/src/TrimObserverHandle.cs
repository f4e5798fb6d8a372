/*
 * Owns a native block for the trim observer: Dispose frees the block and suppresses finalization,
 * and reset passes the block to a native reset routine.
 */
using NativeInterop;
using System;

/// <summary />
public sealed unsafe partial class TrimObserverHandle : IDisposable
{
  /// <summary>
  /// The block is passed to NativeBlock.Free by reference, so Free can update this field.
  /// </summary>
  Blob16N77* pPtr;

  void DestroyPointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  void FinalizePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary />
  public void reset()
    => NativeMethods.ResetTrimObserver(pPtr);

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
