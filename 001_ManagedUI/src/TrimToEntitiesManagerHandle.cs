/*
 * Owning wrapper around a native block whose first slot holds the trim-to-entities manager
 * interface pointer. GetModel and op_MemberSelection both read that slot, reset hands the block to
 * native code, and Dispose frees it.
 */
using NativeInterop;
using System;

/// <summary />
public sealed unsafe partial class TrimToEntitiesManagerHandle : IDisposable
{
  NativeRecord111* pPtr;

  void DestroyPointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  void FinalizePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary />
  public IWireframeTrimToEntitiesManager* GetModel()
    => *(IWireframeTrimToEntitiesManager**)pPtr;

  /// <summary />
  public IWireframeTrimToEntitiesManager* op_MemberSelection()
    => *(IWireframeTrimToEntitiesManager**)pPtr;

  /// <summary />
  public void reset()
    => NativeMethods.ResetTrimToEntitiesManager(pPtr);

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
