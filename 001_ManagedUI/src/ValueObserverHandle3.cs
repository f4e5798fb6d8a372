/*
 * Owns a native block of type NativeRecord128 created with a null target and exposes the
 * NativeValueCollection2 pointer stored at its start. reset releases the observer through
 * NativeModule.ReleaseValueObserver, and Dispose frees the block. EditableBoundaryValueBase reads
 * the pointer, then resets, then disposes, in that order.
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
public sealed partial class ValueObserverHandle3: IDisposable
{
#region Fields

   unsafe NativeInterop.NativeRecord128* pPtr;

   /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
   public unsafe ValueObserverHandle3()
   {
      pPtr = NativeBlock.New<NativeInterop.NativeRecord128>(null);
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

   [System.Runtime.CompilerServices.SpecialName]
   public unsafe global::ManagedUI.Interop.NativeValueCollection2* op_MemberSelection()
   {
      // Reads the first pointer-sized slot of the block as the collection pointer; KeepAlive holds
      // the handle reachable until the read ends.
      var ret = *(global::ManagedUI.Interop.NativeValueCollection2**)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   #endregion // accessor
   #region mutator

   /// <summary>
   /// Leaves the block allocated, so op_MemberSelection can still read it until Dispose runs.
   /// </summary>
   public unsafe void reset()
   {
      NativeModule.ReleaseValueObserver(pPtr);
      GC.KeepAlive(this);
   }

   #endregion // mutator
   #region dispose

   /// <summary>
   /// Frees the block on both the disposing and the finalizing path.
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
