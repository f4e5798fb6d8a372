using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using DrabeVex.ViewModels;
namespace ManagedUI.Interop {
   public partial class SelectMethodValueViewModel : EditableSelectMethodViewModel2
   {
      #region Private fields

      bool m_IsDisposed = false;

              private ICommand m_AssignValueCommand;
      #endregion

      /// <summary>The record holds the native value, the enum's number.</summary>
      protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> collection, global::NativeInterop.NativeRecord87* spValue)
      {
         collection.Add((MeshTrimToPlaneManagerViewModel.SelectMethod)(*spValue->Value));
      }

      protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> collection, global::NativeInterop.NativeRecord87* spValue)
      {
         collection.Remove((MeshTrimToPlaneManagerViewModel.SelectMethod)(*spValue->Value));
      }
      #region Constructors and destructor

      #region Finalizer

      #region Dispose pattern

      /// <param name="disposing"> 
      /// <see langword="true"/> when called from Dispose();
      /// <see langword="false" /> if called from the finalizer.
      /// </param>
      [HandleProcessCorruptedStateExceptions]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Sets the local flag and then always calls the base, so the base teardown still runs on
         // a repeated Dispose.
         if (disposing)
         {
                  try
               {
                  if (!m_IsDisposed)
                  {
                     m_IsDisposed = true;
                   }
               }
               finally
               {
                  base.Dispose(true);
               }
            return;
         }
         // Do not write any code here!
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
                     }
         finally
         {
            // Only the base runs on the finalizer path.
            base.Dispose(false);
         }
      }
      #endregion

      #endregion
      #region Private methods

      /// <summary>
      /// Enum.Parse throws on null, on empty text, and on a name that is not a member. It also
      /// accepts numeric text, and that text may give a value that is not a defined member. Case
      /// must match, because ignoreCase is not used.
      /// </summary>
      private void OnAssignValueCommand(string value)
      {
         Value = ((MeshTrimToPlaneManagerViewModel.SelectMethod)System.Enum.Parse(typeof(MeshTrimToPlaneManagerViewModel.SelectMethod), value));
         GC.KeepAlive(this);
      }
      #endregion


      #endregion
      #region Public properties

      #region IViewModelBase

      #endregion

      [DisplayName(nameof(AssignValueCommand))]
      [Browsable(false)]
      public ICommand AssignValueCommand
      {
         get
         {
             return m_AssignValueCommand;
          }
      }

      /// <summary>
      /// Clears the field and notifies before disposing the old command, so bindings never see a
      /// disposed command.
      /// </summary>
      private void DestroyAssignValueCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand temp = m_AssignValueCommand;
         m_AssignValueCommand = null;
         RaisePropertyChanged("AssignValueCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         GC.KeepAlive(this);
      }


/// <summary> Current value </summary> 
      public override DrabeVex.ViewModels.MeshTrimToPlaneManagerViewModel.SelectMethod Value
      {
         // The auto-property hides the base field, so the base m_Value is no longer read or
         // written through Value.
         get; set;
       }
      #endregion

   }
}
