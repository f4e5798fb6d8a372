/*
 * Owns a native NativeBlock16_68 that NativeBlock.New builds from an IEditableTrimMethod pointer.
 * NotifyingViewModel holds one of these and reaches the native trim method through it. GetHandle
 * and op_MemberSelection return the same pointer, read from the start of the block. reset hands
 * the block to NativeMethods.ResetTrimMethodPointer, and Dispose or the finalizer frees it with
 * NativeBlock.Free.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeTrimMethodOwner : IDisposable
{
  private unsafe NativeLayouts.NativeBlock16_68* pPtr;

  public unsafe NativeTrimMethodOwner(IWireframeDynamicTrimManager.IEditableTrimMethod* trimMethod)
  {
    this.pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_68>(trimMethod);
  }

  private unsafe void DestroyNativePointer()
  {
    global::NativeBlock.Free(ref this.pPtr);
  }

  private unsafe void FinalizeNativePointer()
  {
    global::NativeBlock.Free(ref this.pPtr);
  }

  ~NativeTrimMethodOwner()
  {
    Dispose(false);
  }

  public unsafe IWireframeDynamicTrimManager.IEditableTrimMethod* GetHandle()
  {
    // Dereferences the block as a pointer to a pointer, so this reads its first field.
    // GC.KeepAlive stops the finalizer from freeing the block before the read is done.
    IWireframeDynamicTrimManager.IEditableTrimMethod* handle = *(IWireframeDynamicTrimManager.IEditableTrimMethod**)pPtr;
    GC.KeepAlive(this);
    return handle;
  }

  [SpecialName]
  public unsafe IWireframeDynamicTrimManager.IEditableTrimMethod* op_MemberSelection()
  {
    IWireframeDynamicTrimManager.IEditableTrimMethod* handle = *(IWireframeDynamicTrimManager.IEditableTrimMethod**)pPtr;
    GC.KeepAlive(this);
    return handle;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetTrimMethodPointer(pPtr);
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
