/*
 * Owns one natively allocated NativeRecord132 block whose first field holds a NativeTarget
 * pointer; EditableValueBase keeps two of these, one for its standard-value observer and one for
 * its recent-value observer. op_MemberSelection reads that pointer for DetachObserver, reset hands
 * the block address to ReleaseTargetPointer, and Dispose frees the block. Callers use them in that
 * order.
 */
#region Used Namespaces
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;
    using global::System.Xml;
    using global::ManagedUI.Interop;
#endregion

public sealed partial class NativeHandle : IDisposable
{
  /// <summary>
  /// Address of the native block, allocated in the constructor and freed by Dispose.
  /// </summary>
  private unsafe NativeInterop.NativeRecord132* pPtr;

  /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
  public unsafe NativeHandle()
  {
    pPtr = NativeBlock.New<NativeInterop.NativeRecord132>(null);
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
  /// Reinterprets the start of the block as a NativeTarget pointer and returns it; it must not be
  /// called after Dispose has freed the block.
  /// </summary>
  [SpecialName]
  public unsafe NativeTarget* op_MemberSelection()
  {
    NativeTarget* result = *(NativeTarget**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Passes the block address itself to ReleaseTargetPointer and leaves pPtr unchanged, so the
  /// block is still freed later by Dispose.
  /// </summary>
  public unsafe void reset()
  {
    NativeMethods.ReleaseTargetPointer((void*)pPtr);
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
