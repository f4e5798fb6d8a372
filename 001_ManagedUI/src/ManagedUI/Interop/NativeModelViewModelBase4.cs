/*
 * Common base for view models over a native IEditableOperationType. It owns an
 * EditableOperationTypeHandle for the model pointer and a NativeResourceHandle, raises
 * PropertyChanged and ErrorsChanged through hand-written event accessors, and collects property
 * destroyers from derived classes. RawNativeModel reads the pointer back through the handle on
 * each access. Dispose(true) runs the collected destroyers once, then disposes the resource handle
 * followed by the model handle.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;

    using DrabeVex.ViewModels;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase4 : IViewModelBase, IDisposable
    {
        public static String IsInvalidPropertyName;

        public static String ErrorSeverity;

        public static String WarningSeverity;

        public static String InformationSeverity;

        protected readonly EditableOperationTypeHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeResourceHandle m_spModelObserver;

        private bool m_IsDisposed;

        #region Constructor/Destructor

        /// <summary>
        /// Both handles exist before any derived constructor runs, so derived constructors and
        /// their command lambdas can already reach RawNativeModel.
        /// </summary>
        public unsafe NativeModelViewModelBase4(IMeshModifyFacetColorManager.IEditableOperationType* nativeModel)
        {
            m_spNativeModel = new EditableOperationTypeHandle(nativeModel);
            m_spModelObserver = new NativeResourceHandle();
        }

        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized takes a lock on this instance, so two threads subscribing at once
            // cannot drop a handler.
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
            // The local copy guards against the handler field being set to null by an unsubscribe
            // after the check.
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
            // Same local-copy pattern as raise_PropertyChanged.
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

        /// <summary>
        /// HasErrors and IsInvalid are get-only auto-properties that this class's constructor
        /// leaves false. HasErrors is virtual, so a derived class can compute it instead.
        /// </summary>
        public virtual bool HasErrors {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool IsInvalid {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe IMeshModifyFacetColorManager.IEditableOperationType* RawNativeModel
        {
            // Fetched from the handle on each read, with KeepAlive holding this object until the
            // pointer has been read.
            get
            {
                IMeshModifyFacetColorManager.IEditableOperationType* value = this.m_spNativeModel.GetEditableOperationType();
                GC.KeepAlive(this);
                return value;
            }
        }
        #endregion

        #region PropertyDestroyerSupport

        private System.Action m_PropertyDestroyer;

        protected void RegisterPropertyDestroyer(Action destroyer)
        {   
            // A destroyer equal to one already in the invocation list (same method, same target)
            // is not added again, so duplicate registration is harmless.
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
            // The field is cleared before invoking, so the destroyers run at most once. A throw
            // from one skips the destroyers registered after it, but Dispose still frees the
            // handles in its finally blocks.
            System.Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// For disposing false nothing is released. For true, the resource handle is disposed
        /// before the model handle, and both are disposed even if the destroyer pass throws.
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
        /// Goes through the virtual overload, so derived overrides run their own steps first and
        /// then chain down to this class.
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
