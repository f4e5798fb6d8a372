/*
 * Owns a native block holding the facet color manager pointer that view models read through
 * RawNativeModel. GetNativeModel and op_MemberSelection return the same stored pointer, reset
 * passes the block to Module1, and both Dispose paths free it with NativeBlock.Free.
 */
using NativeInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class MeshFacetColorManagerHandle : IDisposable
{
  private unsafe NativeRecord41* pPtr;

  public unsafe MeshFacetColorManagerHandle(IMeshModifyFacetColorManager* target)
  {
    this.pPtr = NativeBlock.New<NativeRecord41>(target);
  }

  private unsafe void OnDispose()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  private unsafe void OnFinalize()
  {
    NativeBlock.Free(ref this.pPtr);
  }

  public unsafe IMeshModifyFacetColorManager* GetNativeModel()
  {
    // KeepAlive after the read keeps the handle from being finalized, and the block freed, while
    // the read is still under way.
    IMeshModifyFacetColorManager* model = *(IMeshModifyFacetColorManager**) this.pPtr;
    GC.KeepAlive(this);
    return model;
  }

  [SpecialName]
  public unsafe IMeshModifyFacetColorManager* op_MemberSelection()
  {
    IMeshModifyFacetColorManager* model = *(IMeshModifyFacetColorManager**) this.pPtr;
    GC.KeepAlive(this);
    return model;
  }

  public unsafe void reset()
  {
    Module1.ResetFacetColorManager(this.pPtr);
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
    // SuppressFinalize, called after the block is freed, tells the runtime not to finalize this
    // object later.
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
