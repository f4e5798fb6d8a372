/*
 * Owns a native block of type NativeRecord25 created around a pointer to the editable
 * boundary-method object. It hands that pointer back by reading the start of the block. reset
 * releases through NativeModule while keeping the block, and Dispose frees the block on either
 * path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Markup;

using UserControls;
using _MCADMarkedClasses;
/// <summary>
/// Holds a native pointer used by the ManagedUI.
/// </summary>
public sealed partial class NativeBoundaryMethodHandle: IDisposable
{
#region Fields

   unsafe NativeInterop.NativeRecord25* pPtr;

   public unsafe NativeBoundaryMethodHandle(IFacetSelection.IEditableBrushBoundaryMethod* target)
   {
      // The target pointer is passed to NativeBlock.New; the native object itself is neither
      // copied nor owned.
      pPtr = NativeBlock.New<NativeInterop.NativeRecord25>(target);
   }

   private unsafe void DestroyWrapper()
   {
      NativeBlock.Free(ref pPtr);
   }

   private unsafe void FinalizeWrapper()
   {
      NativeBlock.Free(ref pPtr);
   }
#endregion // Fields

   #region accessor
   public unsafe IFacetSelection.IEditableBrushBoundaryMethod* GetBoundaryMethod()
   {
      // Reinterprets the first pointer-sized slot of the block as the target pointer. KeepAlive
      // keeps the handle reachable until this read completes.
      var ret = *(IFacetSelection.IEditableBrushBoundaryMethod**)pPtr;
      GC.KeepAlive(this);
      return ret;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public unsafe IFacetSelection.IEditableBrushBoundaryMethod* op_MemberSelection()
   {
      var ret = *(IFacetSelection.IEditableBrushBoundaryMethod**)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   #endregion // accessor
   #region mutator

   /// <summary>
   /// Releases through NativeModule but does not free the block; Dispose still has to be called.
   /// </summary>
   public unsafe void reset()
   {
      NativeModule.ReleaseBoundaryMethod(pPtr);
      GC.KeepAlive(this);
   }

   #endregion // mutator
   #region dispose

   /// <summary>
   /// Both branches free the block through NativeBlock.Free, which takes the field by reference.
   /// </summary>
   [HandleProcessCorruptedStateExceptions()]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
   {
      if(isDisposing)
      {
         DestroyWrapper();
      }
      else
      {
         FinalizeWrapper();
      }
   }
   #endregion // dispose

   #region IDisposable Members

   /// <summary>
   /// Release allocated resources.
   /// </summary>
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // IDisposable Members
}
