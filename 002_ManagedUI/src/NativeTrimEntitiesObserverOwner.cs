/*
 * Owns one native OpaqueBlock16I that NativeBlock.New allocates from a null argument. Dispose and
 * the finalizer free it through the same NativeBlock.Free call, and Dispose suppresses
 * finalization so only one of them runs. reset passes a NativeTrimEntitiesData pointer, together
 * with the block, to NativeMethods.ResetTrimEntitiesObserverPointer.
 */
#pragma warning disable
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeTrimEntitiesObserverOwner : IDisposable
{
  private unsafe NativeLayouts.OpaqueBlock16I* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe NativeTrimEntitiesObserverOwner()
  {
    pPtr = NativeBlock.New<NativeLayouts.OpaqueBlock16I>(null);
  }

  private unsafe void DestroyNativePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void FinalizeNativePointer()
  {
    NativeBlock.Free(ref pPtr);
  }

  ~NativeTrimEntitiesObserverOwner()
  {
    Dispose(false);
  }

  public unsafe void reset(ManagedUI.Interop.NativeTrimEntitiesData* ptr)
  {
    NativeMethods.ResetTrimEntitiesObserverPointer(pPtr, ptr);
    // Keeps this owner reachable until the native call returns, so its finalizer cannot free the
    // block during the call.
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
