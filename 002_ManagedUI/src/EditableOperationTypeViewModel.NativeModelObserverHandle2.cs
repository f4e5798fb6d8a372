/*
 * Owns the native block for a facet-color operation-type observer. reset forwards the block and
 * the given observer pointer to the module's reset routine. Dispose(true) and Dispose(false) both
 * free the block with NativeBlock.Free.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverHandle2 : IDisposable
{
 private unsafe NativeBlock16_110* pPtr;

 private unsafe void ReleaseObserver()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 private unsafe void FinalizeObserver()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 public unsafe void reset(FacetColorOperationTypeObserver* ptr)
 {
  Module1.ResetFacetColorOperationTypeObserver(pPtr, ptr);
  GC.KeepAlive(this);
 }

 [HandleProcessCorruptedStateExceptions]
 protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
 {
  if (disposing)
   ReleaseObserver();
  else
  {
   FinalizeObserver();
  }
 }

 public void Dispose()
 {
  Dispose(true);
  // Skips finalization after the explicit path has freed the block.
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}
