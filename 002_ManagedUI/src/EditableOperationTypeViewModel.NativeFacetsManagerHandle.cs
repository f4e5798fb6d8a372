/*
 * Owns a native block whose first pointer-sized field holds the facets manager interface pointer.
 * GetFacetsManager and op_MemberSelection both read that pointer, and reset hands the block to the
 * module's reset routine. Both dispose paths free the block through NativeBlock.Free.
 */
using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeFacetsManagerHandle : IDisposable
{
 private unsafe NativeBlock16_36* pPtr;

 private unsafe void ReleaseModel()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 private unsafe void FinalizeModel()
 {
  NativeBlock.Free(ref this.pPtr);
 }

 public unsafe IMeshModifyFacetsManager* GetFacetsManager()
 {
  // Treats the start of the block as a pointer to the interface pointer and reads it, so pPtr must
  // still be allocated.
  IMeshModifyFacetsManager* meshModifyFacetsManagerPtr = *(IMeshModifyFacetsManager**) pPtr;
  // Keeps the handle reachable until the read is done.
  GC.KeepAlive(this);
  return meshModifyFacetsManagerPtr;
 }

 [SpecialName]
 public unsafe IMeshModifyFacetsManager* op_MemberSelection()
 {
  IMeshModifyFacetsManager* meshModifyFacetsManagerPtr = *(IMeshModifyFacetsManager**) pPtr;
  GC.KeepAlive(this);
  return meshModifyFacetsManagerPtr;
 }

 public unsafe void reset()
 {
  Module1.ResetModifyFacetsManager(pPtr);
  GC.KeepAlive(this);
 }

 [HandleProcessCorruptedStateExceptions]
 protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
 {
  if (disposing)
   ReleaseModel();
  else
  {
   FinalizeModel();
  }
 }

 public void Dispose()
 {
  Dispose(true);
  // Tells the runtime not to finalize this object once the explicit path has freed the block.
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}
