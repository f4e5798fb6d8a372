/*
 * Wraps a native trim-to-surface manager pointer for MVVM binding. The constructor stores the
 * pointer in a SurfaceHandleWrapper, and RawNativeModel hands it back to the command lambdas in
 * derived classes. Derived setters register themselves here. Dispose(true) calls each registered
 * setter with null and resets the native wrapper. It then disposes the observer wrapper and the
 * native wrapper in nested finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::SurfaceHandleWrapper m_spNativeModel;
        private readonly global::ModelHandleWrapper m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// The destroyer list is created here, before any derived constructor body runs, because
        /// derived property setters call the Register methods during construction.
        /// </summary>
        public unsafe NativeModelViewModelBase(global::IMeshTrimToSurfaceManager* nativeModel)
        {
            m_spNativeModel = new global::SurfaceHandleWrapper(nativeModel);
            // Created without arguments, independent of the native pointer.
            m_spModelObserverImpl = new global::ModelHandleWrapper();
            m_PropertyDestroyers = new List<Delegate>();
        }

        private void ReleaseResources()
        {
            // Command setters run first, then property setters, and the native wrapper is reset
            // only after all of them.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // Each setter receives null, which in the derived setters disposes the view model
                // it held. A setter that throws ends the loop with a TargetInvocationException.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }

        /// <summary>
        /// Read on each access, so command lambdas in derived classes reach the manager through the
        /// wrapper's current state.
        /// </summary>
        public unsafe global::IMeshTrimToSurfaceManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetSurfaceManager();
            }
        }

        protected void RegisterEditableBool(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Adds to the same list as the other Register methods. Each call adds one entry, so
        /// registering a setter twice makes disposal call it twice.
        /// </summary>
        protected void RegisterEditableString(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterEntityReferences(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// With disposing false nothing happens; the native wrappers are released only on an
        /// explicit Dispose(true).
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
        }
    }
}
