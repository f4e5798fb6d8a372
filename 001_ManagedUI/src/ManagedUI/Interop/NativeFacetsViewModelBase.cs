/*
 * Common base for view models over a native IMeshModifyFacetsManager. It owns a
 * FacetsManagerHandle for the model pointer and a FacetColorObserverHandle, implements
 * PropertyChanged and ErrorsChanged with hand-written accessors, and keeps a multicast list of
 * property destroyers. Derived classes register one destroyer per exposed property in their
 * constructors. Dispose(true) runs those destroyers once, then disposes the observer handle and
 * then the model handle.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeFacetsViewModelBase : IViewModelBase, IDisposable
    {
        public static String IsInvalidPropertyName;

        public static String ErrorSeverity;

        public static String WarningSeverity;

        public static String InformationSeverity;

        protected readonly FacetsManagerHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Each destroyer in a derived class sets this flag before clearing its property. Nothing
        /// in this class resets it.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly FacetColorObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// The pointer is not checked here. It is stored in the handle and read back on every
        /// RawNativeModel access.
        /// </summary>
        public unsafe NativeFacetsViewModelBase(IMeshModifyFacetsManager* nativeModel)
        {
            m_spNativeModel = new FacetsManagerHandle(nativeModel);
            m_spModelObserver = new FacetColorObserverHandle();
        }

        #region Events

        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegates are combined.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the handler to a local first means an unsubscribe between the null check and
            // the call cannot leave the call with null.
            System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(System.String propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(System.Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            // Same local-copy step as raise_PropertyChanged, for the same reason.
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(System.String propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public unsafe IMeshModifyFacetsManager* RawNativeModel
        {
            // Reads through the handle on every access instead of caching the pointer. KeepAlive
            // keeps this view model, and with it the handle, reachable until the value is
            // returned.
            get
            {
                IMeshModifyFacetsManager* value = this.m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return value;
            }
        }
        #endregion

        #region PropertyDestroyerSupport

        private System.Action m_PropertyDestroyer;

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegates compare equal when they share both method and target, so registering the
            // same destroyer twice adds it once; with four registered, a repeat leaves four.
            // LastIndexOf scans the whole invocation list, so each registration costs time in
            // proportion to the list length.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
                m_PropertyDestroyer += (System.Action) destroyer;
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region Disposing

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DestroyProperties()
        {
            // The list is taken and cleared before it is invoked, so a second Dispose(true) finds
            // null and runs nothing. Invocation follows registration order, and a destroyer that
            // throws stops those registered after it.
            System.Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// For disposing false nothing happens here. For true, the nested finally blocks free the
        /// observer handle and then the model handle even if a destroyer throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.DestroyProperties();
                } finally {
                    try {
                        m_spModelObserver.Dispose();
                    }
                    finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Calls the virtual overload, so a derived override runs first and reaches this class's
        /// cleanup through base.Dispose(true).
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

    }
}
