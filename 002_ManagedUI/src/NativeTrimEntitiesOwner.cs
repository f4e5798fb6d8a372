/*
 * Owns a native NativeBlock16_76 built by NativeBlock.New from an IWireframeTrimToEntitiesManager
 * pointer. GetHandle and op_MemberSelection both read the manager pointer back from the start of
 * that block. reset passes the block to NativeMethods.ResetTrimEntitiesPointer, and Dispose or the
 * finalizer frees it with NativeBlock.Free.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeTrimEntitiesOwner : IDisposable
{
  private unsafe NativeLayouts.NativeBlock16_76* pPtr;

  public unsafe NativeTrimEntitiesOwner(IWireframeTrimToEntitiesManager* nativeModel)
  {
    pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_76>(nativeModel);
  }

  private unsafe void DestroyNativePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void FinalizeNativePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  ~NativeTrimEntitiesOwner()
  {
    Dispose(false);
  }

  public unsafe IWireframeTrimToEntitiesManager* GetHandle()
  {
    // Treats the block's first pointer-sized field as the manager pointer. After reset, the result
    // is whatever that call left in the field.
    IWireframeTrimToEntitiesManager* handle = *(IWireframeTrimToEntitiesManager**)pPtr;
    GC.KeepAlive(this);
    return handle;
  }

  [SpecialName]
  public unsafe IWireframeTrimToEntitiesManager* op_MemberSelection()
  {
    IWireframeTrimToEntitiesManager* handle = *(IWireframeTrimToEntitiesManager**)pPtr;
    GC.KeepAlive(this);
    return handle;
  }

  public unsafe void reset()
  {
    // NotifyingTrimEntitiesViewModel calls this while releasing, before it disposes this owner.
    NativeMethods.ResetTrimEntitiesPointer(pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      DestroyNativePointer();
    }
    else
    {
      FinalizeNativePointer();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
