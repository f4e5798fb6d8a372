/*
 * Owns one natively allocated Blob16N92 block, which is created empty and released by either
 * Dispose path. reset hands the block to the native reset routine.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeModelObserver3 : IDisposable
{
  private unsafe Blob16N92* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe NativeModelObserver3()
  {
    this.pPtr = NativeBlock.New<Blob16N92>(null);
  }

  /// <summary>
  /// Both cleanup paths free the same block through NativeBlock.Free, which takes the pointer by
  /// reference.
  /// </summary>
  private unsafe void DisposeManaged() => NativeBlock.Free(ref this.pPtr);

  private unsafe void DisposeNative() => NativeBlock.Free(ref this.pPtr);

  public unsafe void reset() => NativeMethods.ResetModelObserver(this.pPtr);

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
