using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
namespace ManagedUI.Interop {
   [global::System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
   public partial class ObservableViewModelBase : IViewModelBase, global::System.IDisposable
   {
      #region Private fields

      /// <summary>
      /// This flag is separate from the flags that derived classes declare.
      /// </summary>
      bool m_IsDisposed = false;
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
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // The finalizer path does nothing here, because both handles finalize themselves.
         if (!disposing)
         {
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
            }
            return;
         }
         // There are no unmanaged resources to dispose, but there are managed resources that
         // extend IDisposable. Therefore we need to explicitly call Dispose() on all IDisposable
         // fields to properly cleanup those managed resources.
         // Do not move this code in to the finalizer, it causes heap corrupted exceptions.
         try
         {              
            // Releases the model first, then the observer, then the native model handle; the
            // nested finally blocks make sure each one still runs if an earlier step throws.
            ReleaseModel();
         }
         finally
         {
            try
            {
               m_spModelObserver.Dispose();
            }
            finally
            {
               try
               {
                  m_spNativeModel.Dispose();
               }
               finally
               {
               }
            }
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
      #endregion

      #endregion

      #endregion
      #region Protected methods

      /// <summary>
      /// Adds the destroyer only once, so a repeated registration cannot make it run twice.
      /// </summary>
      protected void RegisterPropertyDestroyer(System.Action destroyer)
      {
         if ((m_PropertyDestroyer == null) ||
            (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
         {
             m_PropertyDestroyer += destroyer;
          }
         GC.KeepAlive(this);
      }
      #endregion
      #region Public properties

      #region INotifyPropertyChanged

      public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
         // calls cannot lose handlers.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            m_PropertyChanged += value;
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            m_PropertyChanged -= value;
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
      {
         // Copies the delegate to a local first, so an unsubscribe between the null check and the
         // call cannot throw.
         var nativeEvent = m_PropertyChanged;
         if (nativeEvent != null) nativeEvent(value0, value1); 
      }

      public virtual void RaisePropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
      #endregion

      #region IDataErrorInfo

      public virtual bool HasErrors
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
      } 

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            m_ErrorsChanged += value;
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            m_ErrorsChanged -= value;
            GC.KeepAlive(this);
         }
      }

      [SpecialName]
      protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
      {
         // Same local-copy pattern as raise_PropertyChanged.
         var nativeEvent = m_ErrorsChanged;
         if (nativeEvent != null) nativeEvent(value0, value1); 
      }

      public void RaiseErrorsChanged(string propertyName)
      {
         raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
      #endregion

      public static string IsInvalidPropertyName;

      public static string ErrorSeverity;

      public static string WarningSeverity;

      public static string InformationSeverity;

      public bool IsInvalid
      {
         [return: MarshalAs(UnmanagedType.U1)]get;
      } 

   /// <summary>
   /// A reference to the native model
   /// </summary>
[Browsable(false)]
      public unsafe global::IMeshTrimToPlaneManager.IEditableSelectMethod* RawNativeModel
      {
         get
         {
             // Fails if the native model handle is null.
             return m_spNativeModel.GetNativePointer(); 
          }
      }
      #endregion
   
   /// <summary>
   /// Action to be called, when the property is destroyed
   /// </summary>
      private Action m_PropertyDestroyer;

      /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
      private void ReleaseModel()
      {
         Action destroyer = m_PropertyDestroyer;
         m_PropertyDestroyer = null;
         destroyer?.Invoke();
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

// Native model
      protected readonly global::NativeModelHandle5 m_spNativeModel;


// Model proxy pointer
      protected unsafe global::IObservableModelProxy* m_pModelProxy;
/// <summary>
/// Set by the destroyer methods while a command is torn down.
/// </summary>
protected bool m_InPropertyDestroyer;
         private readonly global::ModelObserverHandle4 m_spModelObserver;

// Event delegates

                  private event System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

      private event EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

}

}
