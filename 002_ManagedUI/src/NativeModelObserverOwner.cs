/*
 * Owns one native OpaqueBlock16A, allocated with NativeBlock.New from a null argument and freed
 * with NativeBlock.Free on Dispose or from the finalizer. Both paths run the same free. reset
 * hands a NativeModelData2 pointer and the block to NativeMethods.ResetModelObserverPointer.
 */
#pragma warning disable
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverOwner : IDisposable
{
  private unsafe NativeLayouts.OpaqueBlock16A* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe NativeModelObserverOwner()
  {
    this.pPtr = global::NativeBlock.New<NativeLayouts.OpaqueBlock16A>(null);
  }

  private unsafe void DestroyNativePointer()
  {
    global::NativeBlock.Free(ref this.pPtr);
  }

  private unsafe void FinalizeNativePointer()
  {
    global::NativeBlock.Free(ref this.pPtr);
  }

  ~NativeModelObserverOwner()
  {
    Dispose(false);
  }

  public unsafe void reset(ManagedUI.Interop.NativeModelData2* ptr)
  {
    NativeMethods.ResetModelObserverPointer(pPtr, ptr);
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
    // Suppressing finalization after the free keeps the finalizer from calling Free on the block
    // again.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
