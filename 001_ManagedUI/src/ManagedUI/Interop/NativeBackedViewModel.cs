/*
 * Base view model that links a managed object to native state through a model handle, a raw
 * model-proxy pointer and an observer handle. It also implements property-change and error-change
 * notification for bindings. Derived classes pass destroyer delegates to
 * RegisterPropertyDestroyer, and Dispose(true) runs them through ReleaseManaged before disposing
 * the observer handle and then the model handle. Event add and remove accessors are synchronized
 * on the instance, while raising reads a local copy of the delegate.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeBackedViewModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing multicast delegate for PropertyChanged; handlers are combined into it by the add
        /// accessor.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly NativeModelHandle6 m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeObserverHandle3 m_spModelObserver;

        private bool m_IsDisposed = false;

        /// <summary>
        /// Chain of registered destroyers. It is null when none are registered, and ReleaseManaged
        /// sets it to null before running them.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseManaged()
        {
            Action destroyer = m_PropertyDestroyer;
            // Clearing before invoking means a repeated dispose finds null and runs nothing. A
            // destroyer that registers another during the run adds to a fresh chain that this call
            // does not invoke.
            m_PropertyDestroyer = null;
            // Destroyers run in registration order. If one throws, the later ones are skipped and
            // the exception reaches Dispose, whose finally blocks still dispose both handles.
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void ReleaseUnmanaged()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Reads the field once, so a concurrent unsubscribe cannot null it between the check
            // and the call. With no subscribers, nothing happens.
            PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
            propertyChangedEventHandler?.Invoke(value0, value1);
        }

        /// <summary>
        /// Virtual entry point that wraps the name in event args and passes this as sender.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
            eventHandler?.Invoke(value0, value1);
        }

        /// <summary>
        /// Same pattern as RaisePropertyChanged for validation errors, but not virtual.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IMeshTrimToSurfaceManager* RawNativeModel
        {
            get
            {
                // Reads through m_spNativeModel, which dereferences its native record. Call this
                // only before Dispose, which frees that record.
                IMeshTrimToSurfaceManager* result = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same instance
            // method twice is a no-op. For example, passing DestroyOKCommandProperty twice leaves
            // one entry, and it runs once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Teardown order is destroyers, then the observer handle, then the model handle. The
            // nested finally blocks make each later step run even if an earlier one throws.
            if (disposing)
            {
                try
                {
                    ReleaseManaged();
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
                // With disposing false nothing is released at this level, and neither handle is
                // touched.
                return;
            }
        }

        /// <summary>
        /// SuppressFinalize follows the managed release, so the runtime does not finalize the
        /// instance afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
