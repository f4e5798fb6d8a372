/*
 * Holds a native IXformTranslateManager pointer inside a natively allocated NativeRecord126 block.
 * The constructor stores it, GetNativeManager and op_MemberSelection read it back, and Dispose
 * frees the block whichever path runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeXformTranslateManager : IDisposable
{
  private unsafe NativeRecord126* pPtr;

  public unsafe NativeXformTranslateManager(IXformTranslateManager* translateManager)
  {
    this.pPtr = NativeBlock.New<NativeRecord126>(translateManager);
  }

  private unsafe void DisposeManaged() => NativeBlock.Free(ref this.pPtr);

  private unsafe void DisposeNative() => NativeBlock.Free(ref this.pPtr);

  public unsafe IXformTranslateManager* GetNativeManager()
  {
    // Reads the first pointer-sized slot of the block and returns it as the manager pointer;
    // op_MemberSelection below does the same read.
    return *(IXformTranslateManager**) this.pPtr;
  }

  [SpecialName]
  public unsafe IXformTranslateManager* op_MemberSelection()
  {
    return *(IXformTranslateManager**) this.pPtr;
  }

  public unsafe void reset() => NativeMethods.ResetXformTranslateManager(this.pPtr);

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.DisposeManaged();
    else
      this.DisposeNative();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
