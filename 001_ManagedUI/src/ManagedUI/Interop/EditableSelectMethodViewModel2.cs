using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using System.Diagnostics;
namespace ManagedUI.Interop {
   /// <summary>
   /// The debugger shows the current value in braces, for example "{X}" for the enum member X.
   /// </summary>
   [DebuggerDisplay("{DebuggerDisplay,nq}")]
   public abstract class EditableSelectMethodViewModel2 : ObservableViewModelBase, global::System.IDisposable
   {
      #region Private fields

      bool m_IsDisposed = false;

                  private ICommand m_EnterKeyCommand;
      private ICommand m_DeleteCommand;
      private MeshTrimToPlaneManagerViewModel.SelectMethod m_Value;
      private ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> m_StandardValues;
      private ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> m_RecentValues;
      private readonly global::ValuesObserverHandle m_spStandardValuesObserver;
      private readonly global::ValuesObserverHandle m_spRecentValuesObserver;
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
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Explicit disposal first clears the native value sets and resets both observers, then
         // disposes the base, and finally disposes the observer handles; each later step sits in a
         // finally so it still runs if an earlier one throws.
         if (disposing)
         {
            if (m_IsDisposed)
            {
               return;
            }
            // There are no unmanaged resources to dispose, but there are managed resources that
            // extend IDisposable. Therefore we need to explicitly call Dispose() on all IDisposable
            // fields to properly cleanup those managed resources.
            // Do not move this code in to the finalizer, it causes heap corrupted exceptions.
               try
               {
                  unsafe
                  {
                     // Each value set is passed to native code before its observer is reset,
                     // because the reset would drop the record that op_MemberSelection reads.
                     global::Module1.UnregisterSelectMethodValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
                     this.m_spStandardValuesObserver.reset();
                     global::Module1.UnregisterSelectMethodValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
                     this.m_spRecentValuesObserver.reset();
                  }
                  if (!m_IsDisposed)
                  {
                     m_IsDisposed = true;
                   }
               }
               finally
               {
                  try
                  {
                     // Runs before the observer handles are disposed, so the base tears down while
                     // those handles still exist.
                     base.Dispose(true);
                  }
                  finally
                  {
                     // Disposes the recent observer before the standard one, the reverse of the
                     // order they were reset in.
                     try
                     {
                        m_spRecentValuesObserver.Dispose();
                     }
                     finally
                     {
                        m_spStandardValuesObserver.Dispose();
                     }
                  }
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


      #endregion
      #region Protected methods

            /// <summary>
            /// Derived classes turn a native value into an enum entry and add it to the given
            /// collection.
            /// </summary>
            protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> collection, global::NativeInterop.NativeRecord87* spValue);
            /// <summary>
            /// Derived classes remove the entry that matches the native value from the given
            /// collection.
            /// </summary>
            protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshTrimToPlaneManagerViewModel.SelectMethod> collection, global::NativeInterop.NativeRecord87* spValue);
      #endregion
      #region Public properties

      #region IViewModelBase

      #endregion

      [DisplayName(nameof(EnterKeyCommand))]
      [Category("EditableValue")]
      public ICommand EnterKeyCommand
      {
         get
         {
             return m_EnterKeyCommand;
          }
      }

      /// <summary>
      /// Clears the field and notifies before disposing the old command, so bindings never see a
      /// disposed command.
      /// </summary>
      private void DestroyEnterKeyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand temp = m_EnterKeyCommand;
         m_EnterKeyCommand = null;
         RaisePropertyChanged("EnterKeyCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         GC.KeepAlive(this);
      }

      [DisplayName(nameof(DeleteCommand))]
      [Category("EditableValue")]
      public ICommand DeleteCommand
      {
         get
         {
             return m_DeleteCommand;
          }
      }


/// <summary> Current value </summary> 
      [Category("EditableValue")]
      public virtual DrabeVex.ViewModels.MeshTrimToPlaneManagerViewModel.SelectMethod Value
      {
         get
         {
            return m_Value; 
         }
         // The setter raises no PropertyChanged, so bindings are not told when the value changes.
         set
         {
            m_Value = value;
          }
       }
/// <summary> Flag ste is true if value is modifyalbe </summary> 
      [Category("EditableValue")]
      public bool IsEnabled
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> Flag ste is true if value is readonly </summary> 
      [Category("EditableValue")]
      public bool IsReadOnly
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> Flag ste is true if value is hard locked </summary> 
      [Category("EditableValue")]
      public bool IsHardLocked
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> Flag ste is true if value is soft locked </summary> 
      [Category("EditableValue")]
      public bool IsSoftLocked
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> Flag ste is true if an invalid syntax prevents clackulation </summary> 
      [Category("EditableValue")]
      public bool HasSyntaxError
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> Flag ste if value has assigned values </summary> 
      [Category("EditableValue")]
      public bool HasValue
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> collection of standard values </summary> 
      [Category("EditableValue")]
      public ObservableCollection<DrabeVex.ViewModels.MeshTrimToPlaneManagerViewModel.SelectMethod> StandardValues
      {
         get
         {
            return m_StandardValues; 
         }
         // Replacing the collection raises no change notification either.
         set
         {
            m_StandardValues = value;
          }
       }
/// <summary> flag is true if recent values shall be used (may be true for hidden parameter) </summary> 
      [Category("EditableValue")]
      public bool UseRecentValues
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> flag is true if recent values can be removed </summary> 
      [Category("EditableValue")]
      public bool CanRemoveRecentValues
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
         [param: MarshalAs(UnmanagedType.U1)]set;
      } 
/// <summary> collection of recent values </summary> 
      [Category("EditableValue")]
      public ObservableCollection<DrabeVex.ViewModels.MeshTrimToPlaneManagerViewModel.SelectMethod> RecentValues
      {
         get
         {
            return m_RecentValues; 
         }
         // Same as StandardValues: the setter replaces the collection without notifying.
         set
         {
            m_RecentValues = value;
          }
       }
  
       protected virtual string DebuggerDisplay
{
  get
  {
         // Uses the Value override when a derived class supplies one.
         string result = "{" + Value.ToString() + "}";
         GC.KeepAlive(this);
         return result;
}
      }
      #endregion

   }
}
