using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

public sealed partial class ModelObserverHandle4 : global::System.IDisposable
{
   #region Private fields

   /// <summary>
   /// Native observer record owned by this handle and released through Dispose or reset.
   /// </summary>
   private unsafe global::NativeInterop.Blob16N57* pPtr;

   private unsafe void ReleaseUnmanaged()
   {
      global::NativeBlock.Free(ref pPtr);
   }

   private unsafe void ReleaseManaged()
   {
      global::NativeBlock.Free(ref pPtr);
   }

   #endregion
   #region Constructors and destructor

   #region Finalizer

   #region Dispose pattern

   /// <param name="disposing"> 
   /// <see langword="true"/> when called from Dispose();
   /// <see langword="false" /> if called from the finalizer.
   /// </param>
   [HandleProcessCorruptedStateExceptions]
   [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
   private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // On the finalizer path only the unmanaged release runs; managed objects may already be
      // gone.
      if (!disposing)
      {
         // Finalizers should call Dispose(false) and according to Microsoft should not write any code
         // otherwise (http://msdn.microsoft.com/en-us/library/b1yfkh5e.aspx):
         // There is an additional consideration when you use finalizers to release resources. If you do not call 
         // the GC.SuppressFinalize method in the Dispose method, your disposed object will be finalized twice and 
         // incur the additional cost of consuming processor cycles. For classes that use a finalizer, you should 
         // always call the GC.SuppressFinalize method unless you are doing something unusual, such as an unmanaged 
         // resource that overrides the Dispose(Boolean disposing) method.
         try
         {
            // Cleanup of unmanaged resources, if any, should be placed here.
            ReleaseUnmanaged();
         }
         finally
         {
         }
         return;
      }
      // There are no unmanaged resources to dispose, but there are managed resources that
      // extend IDisposable. Therefore we need to explicitly call Dispose() on all IDisposable
      // fields to properly cleanup those managed resources.
      // Do not move this code in to the finalizer, it causes heap corrupted exceptions.
      {
         ReleaseManaged();
      }
   }

   public void Dispose()
   {
      Dispose(true);
      // Suppresses the finalizer so the unmanaged release does not run a second time.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion

   #endregion

   #endregion
   #region Public properties

   public unsafe void reset()
   {
      // Hands the record to native code; KeepAlive stops the handle being collected during the
      // call.
      global::Module1.ResetPlaneSelectMethodObserver(pPtr);
      GC.KeepAlive(this);
   }
   #endregion
}
