/*
 * Root of the editable-value view models: it keeps a native handle to one editable entity-method
 * object, a native observer block, PropertyChanged and ErrorsChanged events, and a chain of
 * property destroyers that derived classes register. Derived constructors add one destroyer per
 * owned property. Dispose(true) runs that chain once, then frees the observer block and the native
 * model handle, each in its own finally. Dispose(false) releases nothing at this level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InteropValidatingViewModelBase : IViewModelBase, IDisposable
    {
        #region Public Static Members

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        #endregion

        #region Event Fields

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        #endregion

        /// <summary>
        /// Add and remove are synchronized on the instance, so concurrent subscribers cannot lose
        /// each other's handlers. Raising reads the field once into a local, so a handler removed
        /// mid-raise is still called for that event.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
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
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Each call allocates new event args carrying the property name, which is passed through
        /// exactly as given.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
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
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Reads the interface pointer stored in the native handle on every call. KeepAlive keeps
        /// this object, and with it the handle, reachable until the read has finished.
        /// </summary>
        [Browsable(false)]
        public unsafe IMeshRefineManager.IEditableEntityMethod* RawNativeModel
        {
            get
            {
                var tmp = m_spNativeModel.GetEntityMethod();
                GC.KeepAlive(this);
                return tmp;
            }
        }

        protected readonly NativeEntityHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Adds the destroyer only if no equal delegate is already in the chain, so registering the
        /// same method twice still runs it once at disposal. Delegates for the same method on the
        /// same instance compare equal. Destroyers run in the order they were first registered.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        private readonly NativeObserverHandle10 m_spModelObserver;

        Action m_PropertyDestroyer;

        public unsafe InteropValidatingViewModelBase(IMeshRefineManager.IEditableEntityMethod* nativeModel)
        {
            m_spNativeModel = new NativeEntityHandle(nativeModel);
            m_spModelObserver = new NativeObserverHandle10();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DisposeManaged()
        {
            // The field is cleared before invoking, so a second Dispose finds null and runs
            // nothing. If one destroyer throws, the rest of the chain is skipped.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }

        /// <summary>
        /// The nested try/finally blocks make sure the observer block and the native model handle
        /// are freed even when a destroyer throws. The exception then propagates after both are
        /// freed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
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

        /// <summary>
        /// SuppressFinalize comes after Dispose(true), so if Dispose(true) throws, finalization is
        /// left in place.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
