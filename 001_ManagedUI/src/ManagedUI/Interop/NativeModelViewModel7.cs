/*
 * Root of the boundary-method view models. It keeps the native editable object behind a
 * NativeBoundaryMethodHandle, a ModelObserverHandle11, and a multicast Action of property
 * destroyers. Derived classes call RegisterPropertyDestroyer from their constructors.
 * Dispose(true) runs the destroyers once, then disposes the model observer and finally the native
 * handle. PropertyChanged and ErrorsChanged keep their own delegate fields with synchronized add
 * and remove, and RawNativeModel reads the pointer back from the handle on each access.
 */
namespace ManagedUI.Interop
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using System.Runtime.ExceptionServices;
   using System.Windows;
   using System.Windows.Markup;

   using UserControls;
   using _MCADMarkedClasses;
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class NativeModelViewModel7: IViewModelBase, IDisposable
   {
      #region Constructor
      /// <summary>
      /// The pointer is stored in a block owned by the handle and is not dereferenced here. The
      /// native object must outlive this view model.
      /// </summary>
      public unsafe NativeModelViewModel7(IFacetSelection.IEditableBrushBoundaryMethod* nativeModel)
      {
         m_spNativeModel = new NativeBoundaryMethodHandle(nativeModel);
         m_spModelObserver = new ModelObserverHandle11();
      }
      #endregion // Constructor

      #region constants
      public static string IsInvalidPropertyName;
      public static string ErrorSeverity;
      public static string WarningSeverity;
      public static string InformationSeverity;
      #endregion //constants

      #region temporary_pointer
      /// <summary>
      /// Disposed last in Dispose(true), after the destroyers and the model observer.
      /// </summary>
      protected readonly NativeBoundaryMethodHandle m_spNativeModel;
      protected unsafe global::IObservableModelProxy* m_pModelProxy;
      #endregion // temporary_pointer

      #region Flags

      /// <summary>
      /// Set by the destroyers of derived classes; nothing in this class clears it.
      /// </summary>
      protected bool m_InPropertyDestroyer;
      #endregion // Flags

      #region Event
      /// <summary>
      /// Event that signals that a property value has changed.
      /// </summary>
      private PropertyChangedEventHandler ___EventPropertyChanged;
      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
         // handler during Combine or Remove.
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            ___EventPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(___EventPropertyChanged, value);
            GC.KeepAlive(this);
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            ___EventPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(___EventPropertyChanged, value);
            GC.KeepAlive(this);
         }
      }
      #endregion // Event

      #region RaiseEvent

      [System.Runtime.CompilerServices.SpecialName]
      protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
      {
         // Copying the field to a local means a handler removed on another thread between the null
         // check and the call cannot turn the call into a null dereference.
         PropertyChangedEventHandler handler = ___EventPropertyChanged;
         if(handler != null)
            handler(value0, value1);
      }
      #endregion // RaiseEvent

      #region Methods

      /// <summary>
      /// Builds new event arguments for each call and raises the event with this instance as
      /// sender.
      /// </summary>
      public virtual void RaisePropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
      #endregion //Methods

      #region Property_HasErrors

      public virtual bool HasErrors
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
      }
      #endregion // Property_HasErrors

      #region Event_HasError

      private EventHandler<DataErrorsChangedEventArgs> ___EventErrorsChanged;
      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            ___EventErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(___EventErrorsChanged, value);
            GC.KeepAlive(this);
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            ___EventErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(___EventErrorsChanged, value);
            GC.KeepAlive(this);
         }
      }
      #endregion // Event_HasError

      #region RaiseEvent_HasError

      [System.Runtime.CompilerServices.SpecialName]
      protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
      {
         EventHandler<DataErrorsChangedEventArgs> handler = ___EventErrorsChanged;
         if(handler != null)
            handler(value0, value1);
      }

      public void RaiseErrorsChanged(string propertyName)
      {
         // Wraps the property name in DataErrorsChangedEventArgs and raises through the
         // overridable raise_ErrorsChanged.
         raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
      #endregion // RaiseEvent_HasError

      #region Accessors

      #region Field_IsInvalid

      public bool IsInvalid
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get;
      }
      #endregion // Field_IsInvalid
      #region Field_RawNativeModel

      [Browsable(false)]
      public unsafe IFacetSelection.IEditableBrushBoundaryMethod* RawNativeModel
      {
         get
         {
            // Asks the handle for the stored pointer on every read. KeepAlive holds this instance,
            // and with it the handle, reachable until the read is done.
            var ret = m_spNativeModel.GetBoundaryMethod();
            GC.KeepAlive(this);
            return ret;
         }
      }
      #endregion // Field_RawNativeModel

      #endregion //Accessors

      #region Helper_method
      protected void RegisterPropertyDestroyer(Action destroyer)
      {
         // Duplicates are skipped. Delegate equality compares target and method, so registering
         // the same method of the same instance twice adds it once. Destroyers later run in
         // registration order.
         if(m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
         {
            m_PropertyDestroyer += destroyer;
         }
         GC.KeepAlive(this);
      }
      #endregion // Helper_method

      #region Observers
      private readonly ModelObserverHandle11 m_spModelObserver;
      #endregion // Observers

      #region IsDisposed_parameter
      private bool m_IsDisposed;
      #endregion // IsDisposed_parameter

      #region Dispose
      /// <summary>
      /// Runs every registered property destroyer once: each clears its property and disposes the
      /// old value.
      /// </summary>
      private void pfinalize()
      {
         // The list is taken and cleared before it is invoked, so a second Dispose(true) finds
         // null and runs nothing. If one destroyer throws, the ones registered after it are
         // skipped and the exception propagates.
         Action destroyer = m_PropertyDestroyer;
         m_PropertyDestroyer = null;
         destroyer?.Invoke();
         if(!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      [HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Dispose(false) does nothing at this level; native handles are released only on the
         // disposing path.
         if(disposing)
         {
            try
            {
               pfinalize();
            }
            finally
            {
               // Nested finally blocks make the observer and native handle disposal run even if a
               // destroyer throws.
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
      }
      #endregion // Dispose

      #region IDisposable Members
      /// <summary>
      /// Releases allocated resources.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         // SuppressFinalize follows Dispose(true), so the runtime does not finalize this object
         // afterwards.
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
      #endregion // IDisposable Members
      /// <summary>
      /// A multicast chain built by RegisterPropertyDestroyer and consumed once by pfinalize.
      /// </summary>
      private Action m_PropertyDestroyer;
   }
}
