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
public sealed partial class ModelObserverHandle11: IDisposable
{
#region Fields

   /// <summary>
   /// Native observer record. reset hands it to NativeModule.DeleteModelObserver.
   /// </summary>
   unsafe NativeInterop.Blob16N25* pPtr;

   /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
   public unsafe ModelObserverHandle11()
   {
      pPtr = NativeBlock.New<NativeInterop.Blob16N25>(null);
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

   #region mutator

   public unsafe void reset()
   {
      NativeModule.DeleteModelObserver(pPtr);
      GC.KeepAlive(this);
   }

   #endregion // mutator
   #region dispose

   [HandleProcessCorruptedStateExceptions()]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
   {
      // True means an explicit Dispose call and false the finalizer path. Each routes to its own
      // wrapper helper.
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
      // Finalization is suppressed only after DestroyWrapper has run.
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // IDisposable Members
}
