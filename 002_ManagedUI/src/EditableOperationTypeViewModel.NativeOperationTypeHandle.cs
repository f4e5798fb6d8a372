/*
 * Owns the native block behind the editable operation type. The block's first pointer-sized field
 * holds the interface pointer that OperationViewModelBase exposes as RawNativeModel. reset and the
 * two disposal paths follow the same pattern as the facets manager handle.
 */
using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeOperationTypeHandle : IDisposable
{
 private unsafe NativeBlock16_33* pPtr;

 private unsafe void ReleaseModel()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 private unsafe void FinalizeModel()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 public unsafe IMeshModifyFacetColorManager.IEditableOperationType* GetOperationType()
 {
  // Reads the interface pointer stored at the start of the block; the block must not have been
  // freed yet.
  IMeshModifyFacetColorManager.IEditableOperationType* operationTypePtr = *(IMeshModifyFacetColorManager.IEditableOperationType**) pPtr;
  GC.KeepAlive(this);
  return operationTypePtr;
 }

 [SpecialName]
 public unsafe IMeshModifyFacetColorManager.IEditableOperationType* op_MemberSelection()
 {
  // Returns the same pointer as GetOperationType.
  IMeshModifyFacetColorManager.IEditableOperationType* operationTypePtr = *(IMeshModifyFacetColorManager.IEditableOperationType**) pPtr;
  GC.KeepAlive(this);
  return operationTypePtr;
 }

 public unsafe void reset()
 {
  Module1.ResetFacetColorOperationType(pPtr);
  GC.KeepAlive(this);
 }

 [HandleProcessCorruptedStateExceptions]
 protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
 {
  if (disposing)
   ReleaseModel();
  else
   FinalizeModel();
 }

 public void Dispose()
 {
  // OperationViewModelBase calls reset during ReleaseResources and only afterwards Dispose, so the
  // block is freed after it has been reset.
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}
