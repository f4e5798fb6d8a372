/*
 * Owns one natively allocated Blob16N53 block for a model observer. reset hands the block's
 * address to native ReleaseObserverPointer. Dispose frees the block through NativeBlock.Free, and
 * the disposing and finalizing paths do the same free.
 */
#region Used Namespaces
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;
    using global::System.Xml;
#endregion

public sealed partial class ModelObserverHandle2 : IDisposable
{
  /// <summary>
  /// Address of the native block; passed by ref to NativeBlock.Free at teardown.
  /// </summary>
  private unsafe NativeInterop.Blob16N53* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe ModelObserverHandle2()
  {
    pPtr = NativeBlock.New<NativeInterop.Blob16N53>(null);
  }

  private unsafe void DestroyHandle()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void FinalizeHandle()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary>
  /// Passes the block address itself, not a value read from it, and leaves pPtr unchanged.
  /// </summary>
  public unsafe void reset()
  {
    NativeMethods.ReleaseObserverPointer((void*)pPtr);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Both branches free the same block, so the result is the same whether the call comes from
  /// Dispose or from finalization.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      DestroyHandle();
    else
      FinalizeHandle();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
