/*
 * Base view model over a native editable result method, built the same way as the mesh manager
 * base but with a NativeEditableResultMethodHandle and a NativeResultMethodObserverHandle. It
 * stores the pointer in the model handle, serves it back through RawNativeModel, and exposes
 * PropertyChanged and ErrorsChanged with synchronized subscription. Derived constructors register
 * per-property destroyers. Dispose(true) runs them once, then releases the observer handle and the
 * model handle in nested finally blocks, so each release is attempted even if an earlier step
 * throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// ResultMethodModelViewModelBase
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class ResultMethodModelViewModelBase : IViewModelBase, IDisposable
    {
        #region Fields

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Owns the native block whose first slot is read back as the result-method pointer;
        /// released last on disposal.
        /// </summary>
        protected readonly global::NativeEditableResultMethodHandle m_spNativeModel;
        protected global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Observer handle built with a null observer; released before the model handle.
        /// </summary>
        private readonly global::NativeResultMethodObserverHandle m_spModelObserver;

        /// <summary>
        /// Flag to indicate if Dispose() has been called
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Null until the first RegisterPropertyDestroyer call and again once DisposeCore has
        /// detached it.
        /// </summary>
        private Action m_PropertyDestroyer;

        public ResultMethodModelViewModelBase(global::IMeshExplodeMeshManager.IEditableResultMethod* nativeModel)
        {
            m_spNativeModel = new global::NativeEditableResultMethodHandle(nativeModel);
            // Created after the model handle; Dispose(true) releases them in reverse order,
            // observer first.
            m_spModelObserver = new global::NativeResultMethodObserverHandle();
        }

        #endregion // Fields

        #region Events

        /// <summary>
        /// PropertyChanged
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
                // Removing a handler that was never added leaves the list unchanged; removing the
                // last one sets the field back to null.
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate even if a
            // handler is removed in between.
            var handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Passes this view model as sender and the given name unchanged into the event args.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// HasErrors
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// ErrorsChanged
        /// </summary>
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
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// IsInvalid
        /// </summary>
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion // Events

        #region Native Model

        /// <summary>
        /// RawNativeModel
        /// </summary>
        [Browsable(false)]
        public global::IMeshExplodeMeshManager.IEditableResultMethod* RawNativeModel
        {
            get
            {
                // Reads the pointer out of the handle on every access; nothing is cached in this
                // class.
                global::IMeshExplodeMeshManager.IEditableResultMethod* ret = m_spNativeModel.GetNativeResultMethodPointer();
                GC.KeepAlive(this);
                return ret;
            }
        }

        #endregion // Native Model

        #region Life Cycle Management

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Duplicate check by delegate equality: registering the same method on the same
            // instance twice leaves one entry, so it runs once on disposal.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DisposeCore()
        {
            Action destroyer = m_PropertyDestroyer;
            // Nulling the field before the call makes DisposeCore run the destroyers at most once,
            // even if a destroyer calls Dispose again.
            m_PropertyDestroyer = null;
            // With nothing registered, the null-conditional call does nothing and disposal goes
            // straight on to the handles.
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Called to cleanup unmanaged resources
        /// </summary>
        /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    // Destroyers run while both handles are still held, so a destroyer can still
                    // reach the native result method.
                    DisposeCore();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        // Released last and in a finally, so it happens even if the destroyers or
                        // the observer release throw.
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Implements the Dispose pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime no finalization is needed, since both handles have just been
            // released.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion // Life Cycle Management
    }
}
