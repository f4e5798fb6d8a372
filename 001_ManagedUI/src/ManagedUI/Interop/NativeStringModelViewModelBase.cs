/*
 * Base view model for a native point string mode pointer held in a PointStringModeHandle, with
 * hand-built PropertyChanged and ErrorsChanged events. Subclasses add destroyer actions through
 * RegisterPropertyDestroyer. Dispose(true) runs them once through OnDispose and then disposes the
 * ValueObserverHandle and finally the native model handle. RawNativeModel asks the handle for the
 * pointer on each access.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace ManagedUI.Interop
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeStringModelViewModelBase : IViewModelBase, IDisposable
    {
        #region - Property Change Notification Infrastructure -
        /// <summary>
        /// The backing fields for the two events hold combined delegates that the accessors below
        /// manage under a lock.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance around each add and remove, so two
            // threads subscribing at once both end up in the list. Subscribing one handler twice
            // makes it fire twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // If the handler was added more than once, Remove takes out only its last
                // occurrence; removing a handler that was never added changes nothing.
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
    
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void raise_PropertyChanged(global::System.Object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Reading the field into a local before the null check keeps a concurrent unsubscribe
            // from turning the invoked delegate into null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(value0, value1);
            }
        }
    
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    
        /// <summary>
        /// No setter, so a value can only be set from a constructor.
        /// </summary>
        public virtual bool HasErrors {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                // Same lock and Combine pattern as PropertyChanged.
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
    
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void raise_ErrorsChanged(global::System.Object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            // Takes a local copy before the null check, for the same reason as
            // raise_PropertyChanged.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(value0, value1);
            }
        }
    
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }    
        #endregion - Property Change Notification Infrastructure -
    
        public static string IsInvalidPropertyName;
        public bool IsInvalid {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        #region - Properties -
        /// <summary>
        /// Not shown in property grids. It gives subclasses the raw native pointer for calls made
        /// from commands.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* RawNativeModel
        {
            get
            {
                ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* result
                    = m_spNativeModel.GetModel()
                    ;
                // Holds this object, and so its handle, alive until the pointer has been read from
                // the block.
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion - Properties -
        
        #region - Instance Variables -
        /// <summary>
        /// Holds the block with the native model pointer; it is disposed after the observer handle.
        /// </summary>
        protected readonly PointStringModeHandle m_spNativeModel; 
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Subclass destroyers set this to true before clearing their property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly ValueObserverHandle m_spModelObserver;

        public unsafe NativeStringModelViewModelBase(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointStringMode* nativeModel)
        {
            m_spNativeModel = new PointStringModeHandle(nativeModel);
            m_spModelObserver = new ValueObserverHandle();
        }
        #endregion - Instance Variables -
    
        #region - Implementation of IDisposable -
        private bool m_IsDisposed;
    
        /// <summary>
        /// Nothing happens when disposing is false. When it is true, nested finally blocks run the
        /// destroyers, then dispose the observer handle, then dispose the model handle, each even
        /// if an earlier step threw.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose();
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
        }
    
        /// <inheritdoc />
        public void Dispose()
        {
            // Dispose(true) has already freed the handles, so finalization is suppressed.
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion - Implementation of IDisposable -
    
        private System.Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDispose()
        {
            // Taking the delegate and nulling the field before invoking it makes Dispose
            // idempotent for destroyers: a second call finds null and does nothing.
            System.Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
    
        #region - Property Destroyer methods
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer that is already in the invocation list is not added again. A fresh
            // delegate from the same method group on the same instance compares equal, so
            // registering it twice has no effect.
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        #endregion - Property Destroyer methods
    }
}
