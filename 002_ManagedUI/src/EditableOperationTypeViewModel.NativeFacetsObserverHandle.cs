/*
 * Owns the native block for a facets model observer. reset passes the block and a caller-supplied
 * observer pointer to the module's reset routine. Both dispose paths free the block with
 * NativeBlock.Free.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeFacetsObserverHandle : IDisposable
{
 private unsafe NativeBlock16_113* pPtr;

 private unsafe void ReleaseObserver()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 private unsafe void FinalizeObserver()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 public unsafe void reset(ModifyFacetsModelObserver* ptr)
 {
  Module1.ResetModifyFacetsObserver(this.pPtr, ptr);
  GC.KeepAlive(this);
 }

 [HandleProcessCorruptedStateExceptions]
 protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
 {
  // Either branch frees the block the same way; only the helper's name differs.
  if (disposing)
  {
   this.ReleaseObserver();
  }
  else
  {
   this.FinalizeObserver();
  }
 }

 public void Dispose()
 {
  this.Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}
