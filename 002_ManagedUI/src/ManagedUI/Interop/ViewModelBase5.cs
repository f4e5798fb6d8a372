/*
 * Base view model that wraps a native model handle and an observer handle, implements change
 * notification by hand and owns teardown for derived properties. Derived setters register lambdas
 * here. Dispose(true) calls them all with null so each property disposes what it holds, then
 * resets the native handle, disposes the observer and finally disposes the native handle. Error
 * reporting exists only as the interface requires: HasErrors is false and GetErrors returns an
 * empty sequence.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;
    using ManagedUI.Shared;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Derived classes reach this handle through RawNativeModel; it is reset during release and
        /// disposed last.
        /// </summary>
        protected readonly NativeModelHandle5 m_spNativeModel;
        private readonly ModelObserverHandle4 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate: every registered command setter is combined into it, so one
        /// call with null clears them all.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of three different Action types, which is why entries are kept as Delegate
        /// and invoked with DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is being combined.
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

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The handler is copied to a local first, so a handler removed on another thread after
            // the null check cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = m_PropertyChangedHandler;
            if (propertyChanged != null)
            {
                propertyChanged(value0, value1);
            }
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

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChangedHandler;
            if (errorsChanged != null)
            {
                errorsChanged(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clears commands first and then the editable properties, both before the native model is
        /// reset, so properties are released while the handle still holds its model.
        /// </summary>
        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Every combined command setter runs with null; the field is then cleared so a
                // second release does not call them again.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // The one-element array gives each setter a null argument; setting null registers
                // nothing, so the list is not modified during this loop.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The nested finally blocks mean a throw from the release step still disposes the
            // observer, and a throw there still disposes the native handle.
            bool flag = disposing;
            if (flag)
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
            // Finalization is suppressed after a full dispose, since the native handles have
            // already been released.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public unsafe IXformTranslateManager* RawNativeModel
        {
            get
            {
                // GC.KeepAlive keeps this object reachable until the pointer has been read from
                // the handle.
                IXformTranslateManager* result = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return result;
            }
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

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            // Every call appends, so a property assigned twice gets two entries; at teardown the
            // second entry finds null and does nothing.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }
    }
}
