/*
 * This base view model wraps a native editable smoothing method, reached through
 * EditableSmoothingMethodHandle, and implements PropertyChanged and ErrorsChanged with locked add
 * and remove. Derived classes can register "property destroyer" callbacks, which are combined into
 * one delegate and run once at disposal. Dispose(true) runs the destroyers first, while
 * subscribers are still attached and can see each property go to null. It then frees the model
 * observer handle, and frees the native model handle in a finally block so that step is always
 * reached. Dispose(false) releases nothing in this class.
 */
using NativeInterop;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel8 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        /// <summary>
        /// Severity for errors
        /// </summary>
        public static string ErrorSeverity;
        
        /// <summary>
        /// Severity for warnings
        /// </summary>
        public static string WarningSeverity;

        /// <summary>
        /// Severity for information
        /// </summary>
        public static string InformationSeverity;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        private PropertyChangedEventHandler m_PropertyChanged;

        [Browsable(false)]
        public unsafe global::IMeshFillHolesManager.IEditableSmoothingMethod* RawNativeModel
        {
            get
            {
                // RawNativeModel forwards to the handle's first-field read. Keeping this object
                // alive also keeps the readonly handle field alive.
                var mPtr = m_spNativeModel.GetEditableSmoothingMethod();
                GC.KeepAlive(this);
                return mPtr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same method of the
            // same instance twice leaves a single entry. With a null list, the first destroyer is
            // always added.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        protected readonly global::EditableSmoothingMethodHandle m_spNativeModel;

        /// <summary>
        /// This field stays a raw pointer that is not freed by this class's Dispose. Only the two
        /// handles are released there.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::ModelObserverHandle12 m_spModelObserver;

        private bool m_IsDisposed = false;


        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so concurrent add and
            // remove calls cannot lose a subscriber from the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        // end of event PropertyChanged

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a remove on another thread after the
            // null check cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        // end of method of event PropertyChanged

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            // This is a get-only auto-property, so it can be assigned only during construction and
            // is false unless set there.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

        } // end of property HasErrors

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        // end of method of event ErrorsChanged

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DisposeManagedResources()
        {
            // The field is nulled before invoking, so a re-entrant dispose finds nothing to run.
            // If one destroyer throws, the rest of the chain is skipped and never retried, because
            // the list is already gone.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // The model observer is released before the native model it watches. The
                    // finally block still frees the native model if releasing the observer throws.
                    try { this.m_spModelObserver.Dispose(); }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            // Finalization is suppressed only after disposal completes, so an exception in
            // Dispose(true) leaves the object finalizable.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
