public sealed partial class NativeObserverHandle4 : global::System.IDisposable
{
  /// <summary>
  /// Native block owned by this handle; both disposal paths release it through NativeBlock.Free.
  /// </summary>
  private unsafe global::NativeLayouts.OpaqueBlock16R* pPtr;

  private unsafe void DisposeNative()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void FinalizeNative()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary>
  /// Passes the owned block and the target pointer on together, so it can only be used before
  /// Dispose frees pPtr.
  /// </summary>
  public unsafe void reset(global::ManagedUI.Interop.NativeObserverTarget* ptr)
  {
    Module1.ResetObserverPointer(pPtr, ptr);
    global::System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Both branches free the same block; the public Dispose always takes the disposing branch.
  /// </summary>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  private void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    if (disposing) {
        DisposeNative();
    } else {
        FinalizeNative();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
    global::System.GC.KeepAlive(this);
  }
}
