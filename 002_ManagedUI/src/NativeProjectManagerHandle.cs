public sealed partial class NativeProjectManagerHandle : global::System.IDisposable
{
  /// <summary>
  /// Native block whose first pointer-sized slot holds the IXformProjectManager* returned by the
  /// getters below.
  /// </summary>
  private unsafe global::NativeLayouts.NativeBlock16_85* pPtr;

  private unsafe void DisposeNative()
  {
    NativeBlock.Free(ref pPtr);
  }

  private unsafe void FinalizeNative()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary>
  /// Treats pPtr as a pointer to a pointer and reads slot 0. There is no null check, so it needs a
  /// live block that has not been disposed.
  /// </summary>
  public unsafe global::IXformProjectManager* GetNativeProjectManager()
  {
    global::IXformProjectManager* value = *(global::IXformProjectManager**)pPtr;
    global::System.GC.KeepAlive(this);
    return value;
  }

  /// <summary>
  /// Does the same read as GetNativeProjectManager and returns the identical pointer.
  /// </summary>
  public unsafe global::IXformProjectManager* op_MemberSelection()
  {
    global::IXformProjectManager* value = *(global::IXformProjectManager**)pPtr;
    global::System.GC.KeepAlive(this);
    return value;
  }

  /// <summary>
  /// ProjectViewModelBase.DtorCoreImpl calls this before Dispose frees pPtr, so the block is still
  /// live when it runs.
  /// </summary>
  public unsafe void reset()
  {
    Module1.ResetProjectManagerPointer(pPtr);
    global::System.GC.KeepAlive(this);
  }

  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  private void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    if (disposing) {
        DisposeNative();
    } else {
        FinalizeNative();
    }
  }

  /// <summary>
  /// Frees the block through DisposeNative, then suppresses finalization for this handle.
  /// </summary>
  public void Dispose()
  {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
    global::System.GC.KeepAlive(this);
  }
}
