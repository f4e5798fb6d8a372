using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.ComponentModel;
using global::System;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class ViewModelBase7 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly NativeXformScaleHandle m_spNativeModel;

        protected IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeObserverHandle8 m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        public ViewModelBase7(IXformScaleManager* nativeModel)
        {
            // Both handles are readonly and set only here, so once the constructor returns,
            // Dispose always has non-null handles to dispose.
            m_spNativeModel = new NativeXformScaleHandle(nativeModel);
            m_spModelObserver = new NativeObserverHandle8();
        }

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
            var eventDelegate = m_PropertyChanged;
            // Handlers run synchronously on the raising thread in subscription order. One that
            // throws stops the rest and propagates to the caller of RaisePropertyChanged.
            eventDelegate?.Invoke(value0, value1);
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

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            var eventDelegate = m_ErrorsChanged;
            eventDelegate?.Invoke(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public IXformScaleManager* RawNativeModel
        {
            get
            {
                var nativeObjectAddress = m_spNativeModel.GetModelPointer();
                // This keeps the view model, and so the handle field, reachable until the pointer
                // has been read.
                GC.KeepAlive(this);
                return nativeObjectAddress;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Delegate equality compares target and method, so registering A, B, A leaves A
                // then B. A null destroyer leaves the list unchanged.
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDispose()
        {
            Action destroyer = m_PropertyDestroyer;
            // The list is cleared before it is invoked, so a second Dispose runs nothing. If one
            // destroyer throws, the later ones never run.
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers run while both handles are still live, so PropertyChanged
                    // handlers they trigger can still read RawNativeModel.
                    OnDispose();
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
