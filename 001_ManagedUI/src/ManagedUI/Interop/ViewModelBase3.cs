/*
 * Serves as the base for view models that wrap a native model. It owns handles to the native model
 * and to a model observer, implements PropertyChanged and ErrorsChanged with lock-protected
 * subscription, and keeps a multicast delegate of property destroyers registered by derived
 * classes. Disposing runs the destroyers first, then disposes the observer handle and finally the
 * native model handle, so derived properties are torn down before either handle is released.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase3 : IViewModelBase, IDisposable
    {
        #region Fields
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Backing delegates for the two events; the custom add and remove accessors below combine
        /// and remove handlers under a lock on this instance.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Handle that owns the native model; RawNativeModel reads the model pointer through it on
        /// every access, and Dispose(true) disposes it last.
        /// </summary>
        protected readonly NativeModelHandle3 m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeObserverHandle2 m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of destroyers in registration order; ReleaseManagedResources nulls it
        /// before invoking, so a second Dispose finds nothing to run.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseManagedResources()
        {
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            // If one destroyer throws, the remaining ones in the chain do not run; the exception
            // reaches Dispose, whose finally blocks still dispose both handles.
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion

        #region PropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks this instance, so concurrent subscribes and unsubscribes cannot
            // lose a handler during the read-combine-write of the field.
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

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying to a local means a concurrent unsubscribe between the null check and the
            // call cannot make the invocation hit null.
            var handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region ErrorsChanged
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

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Native Model
        [Browsable(false)]
        public unsafe IMeshTrimToChainsManager* RawNativeModel
        {
            get
            {
                IMeshTrimToChainsManager* model = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }
        #endregion

        #region Property Destroyers
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same destroyer of
            // the same instance twice adds it once. For example, two
            // RegisterPropertyDestroyer(DestroyLevelProperty) calls leave one entry, and Dispose
            // runs it once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);

            GC.KeepAlive(this);
        }
        #endregion

        #region Finalization
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    // Nested try/finally: the observer handle is disposed even if a destroyer
                    // throws, and the native model handle is disposed even if the observer throws,
                    // in that order.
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
        #endregion
    }
}
