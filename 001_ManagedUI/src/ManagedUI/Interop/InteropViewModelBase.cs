/*
 * Base for view models that wrap a native entity manager. It owns a handle around the native
 * pointer and a model-observer handle, exposes the pointer through RawNativeModel, and implements
 * PropertyChanged and ErrorsChanged by hand. Subclasses register per-property destroyer delegates
 * while constructing. Dispose(true) runs those destroyers once, then disposes the observer handle
 * and then the native handle, each step running even if an earlier one throws. Dispose(false) does
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InteropViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        PropertyChangedEventHandler m_PropertyChangedHandler;
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// This handle owns the native pointer and is disposed last, after the destroyers, so
        /// handlers reacting to their change notices can still reach the native model.
        /// </summary>
        protected readonly global::XformEntityManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Subclass destroyers set this to true as they tear down properties.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        readonly global::ModelObserverHandle7 m_spModelObserver;
        bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of all registered destroyers, invoked in registration order. It is
        /// null until the first registration and null again after DestroyViewModel.
        /// </summary>
        Action m_PropertyDestroyer;

        public unsafe InteropViewModelBase(global::IXformOffsetEntityManager* nativeModel)
        {
            m_spNativeModel = new global::XformEntityManagerHandle(nativeModel);
            m_spModelObserver = new global::ModelObserverHandle7();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DestroyViewModel()
        {
            // The list is swapped out before invoking, so a second Dispose finds null and runs
            // nothing. If one destroyer throws, the ones after it do not run, but Dispose still
            // frees both handles.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        void RegisterPropertyGenerators()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler while the delegate is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying to a local means a remove on another thread between the check and the call
            // cannot lead to invoking null.
            PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The sender is always this instance; subclass setters and destroyers announce changes by
        /// property name.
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
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises ErrorsChanged with this instance as sender for the named property.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::IXformOffsetEntityManager* RawNativeModel
        {
            get
            {
                // The pointer is read from the handle on every access instead of being cached.
                global::IXformOffsetEntityManager* nativeModel = m_spNativeModel.GetEntityManager();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so a destroyer is added only once. For
            // example, registering A, then B, then A again leaves the list as A, B.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Nested finally blocks fix the order as destroyers, then observer handle, then native
        /// handle, and make each later step run even when an earlier one throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyViewModel();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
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
    }
}
