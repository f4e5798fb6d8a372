/*
 * Owns a native NativeRecord53 block that stores an IMeshSmoothAreaManager pointer; ViewModelBase2
 * keeps one per view model and reads the model through GetModel. GetModel and op_MemberSelection
 * return the same stored pointer, reset passes the block address to ReleaseModelPointer, and
 * Dispose frees the block.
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

public sealed partial class NativeModelHandle : IDisposable
{
  /// <summary>
  /// Address of the slot holding the manager pointer; stays set until NativeBlock.Free receives it
  /// by ref.
  /// </summary>
  private unsafe NativeInterop.NativeRecord53* pPtr;

  /// <summary>
  /// Allocates the slot and stores the smooth area manager pointer in it.
  /// </summary>
  public unsafe NativeModelHandle(IMeshSmoothAreaManager* areaManager)
  {
    pPtr = NativeBlock.New<NativeInterop.NativeRecord53>(areaManager);
  }

  /// <summary>
  /// Frees the slot when the handle is disposed.
  /// </summary>
  private unsafe void DestroyHandle()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary>
  /// Frees the slot when the handle is finalized.
  /// </summary>
  private unsafe void FinalizeHandle()
  {
    NativeBlock.Free(ref pPtr);
  }

  /// <summary>
  /// Reads the first pointer-sized field of the block as the manager pointer; valid only until
  /// Dispose frees the block.
  /// </summary>
  public unsafe IMeshSmoothAreaManager* GetModel()
  {
    IMeshSmoothAreaManager* result = *(IMeshSmoothAreaManager**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Performs the same read as GetModel and returns the same pointer.
  /// </summary>
  [SpecialName]
  public unsafe IMeshSmoothAreaManager* op_MemberSelection()
  {
    IMeshSmoothAreaManager* result = *(IMeshSmoothAreaManager**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Passes the block address itself to ReleaseModelPointer and leaves pPtr unchanged.
  /// </summary>
  public unsafe void reset()
  {
    NativeMethods.ReleaseModelPointer((void*)pPtr);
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
