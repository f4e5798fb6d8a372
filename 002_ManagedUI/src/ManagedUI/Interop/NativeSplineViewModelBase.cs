/*
 * Base for view models over a native spline refit manager. It owns a wrapper around the manager
 * pointer and an observer wrapper, implements property-change and data-error notification, and
 * keeps callbacks that clear derived properties. Derived setters register themselves as
 * destroyers. Dispose(true) runs ReleaseBindings, which calls every command destroyer and then
 * every property destroyer with null before resetting the native model; it then disposes the
 * observer and model wrappers. Dispose(false) does nothing, so the wrappers are disposed only
 * through an explicit Dispose. Error reporting is fixed: HasErrors is false and GetErrors is empty
 * for every name.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeSplineViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeModelPointer2 m_spNativeModel;
        private readonly global::NativeObserverPointer m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate that collects every registered command setter, so one call
        /// clears all of them.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Stored as Delegate because bool and double destroyers take different parameter types, so
        /// ReleaseBindings calls them through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe NativeSplineViewModelBase(global::IWireframeSplineRefitManager* nativeModel)
        {
            m_spNativeModel = new global::NativeModelPointer2(nativeModel);
            m_spModelObserverImpl = new global::NativeObserverPointer();
            m_PropertyDestroyers = new List<Delegate>();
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

        private void ReleaseBindings()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Passing null makes each setter clear its property, raise PropertyChanged and
                // dispose its old command. The field is then dropped so the same setters are not
                // run again.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            // Runs after all setters, so commands and properties are cleared before the native
            // manager is reset.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler while combining.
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
            // Copying the delegate to a local keeps a concurrent remove from nulling it between
            // the check and the call.
            var handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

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

        public unsafe global::IWireframeSplineRefitManager* RawNativeModel
        {
            get
            {
                // Read from the native block on every access rather than cached here.
                var nativeModel = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine appends, so the same setter registered twice runs twice on release.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks dispose the observer and model wrappers even if
                    // ReleaseBindings or the observer's Dispose throws.
                    ReleaseBindings();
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
            GC.KeepAlive(this);
        }
    }
}
