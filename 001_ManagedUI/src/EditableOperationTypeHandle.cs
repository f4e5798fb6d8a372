/*
 * Owns a native block that holds a pointer to an editable operation type and hands that pointer
 * back on request. The constructor stores it through NativeBlock.New, both getters read it back,
 * and Dispose(true) and Dispose(false) free the block the same way.
 */
using NativeInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableOperationTypeHandle : IDisposable
{
  private unsafe NativeRecord40* pPtr;

  public unsafe EditableOperationTypeHandle(IMeshModifyFacetColorManager.IEditableOperationType* target)
  {
    this.pPtr = NativeBlock.New<NativeRecord40>(target);
  }

  private unsafe void OnDispose()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  private unsafe void OnFinalize()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  public unsafe IMeshModifyFacetColorManager.IEditableOperationType* GetEditableOperationType()
  {
    // Reads the first pointer-sized value of the block; KeepAlive stops the handle from being
    // finalized, and the block freed, before the read is done.
    IMeshModifyFacetColorManager.IEditableOperationType* operationType = *(IMeshModifyFacetColorManager.IEditableOperationType**) this.pPtr;
    GC.KeepAlive(this);
    return operationType;
  }

  [SpecialName]
  public unsafe IMeshModifyFacetColorManager.IEditableOperationType* op_MemberSelection()
  {
    // Returns the same pointer as GetEditableOperationType.
    IMeshModifyFacetColorManager.IEditableOperationType* operationType = *(IMeshModifyFacetColorManager.IEditableOperationType**) this.pPtr;
    GC.KeepAlive(this);
    return operationType;
  }

  public unsafe void reset()
  {
    Module1.ResetEditableOperationType(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.OnDispose();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
