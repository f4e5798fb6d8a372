/*
 * Root of the dialog-level view models: it holds a native handle to a refine-manager object, a
 * native observer block, PropertyChanged and ErrorsChanged events, and the chain of property
 * destroyers that subclasses register in their constructors. Disposal runs that chain once, marks
 * the object disposed, then frees the observer block and the model handle in nested finally
 * blocks. It has the same shape as the entity-method base, but wraps a different native interface
 * and tracks m_IsDisposed at this level.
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
    public partial class InteropViewModelBase3 : IViewModelBase, IDisposable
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
        /// Handler changes lock on the instance. Raising copies the field to a local first, so
        /// changes to the handler list during a raise do not affect that raise.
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
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Raises ErrorsChanged with the given name. Callers decide when a property's error state
        /// has changed.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each read goes through the refine-manager handle and returns whatever pointer the handle
        /// stores at that moment. It is meant to be read only before Dispose frees the handle's
        /// block.
        /// </summary>
        [Browsable(false)]
        public unsafe IMeshRefineManager* RawNativeModel
        {
            get
            {
                var tmp = m_spNativeModel.GetRefineManager();
                GC.KeepAlive(this);
                return tmp;
            }
        }

        protected readonly NativeRefineManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Duplicate registrations are ignored: when LastIndexOf finds an equal delegate, with the
        /// same method and target, the chain is left unchanged. Each destroyer therefore runs once,
        /// in the order it was first registered.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        private readonly NativeRefineHandle m_spModelObserver;

        bool m_IsDisposed;
        Action m_PropertyDestroyer;

        public unsafe InteropViewModelBase3(IMeshRefineManager* nativeModel)
        {
            m_spNativeModel = new NativeRefineManagerHandle(nativeModel);
            m_spModelObserver = new NativeRefineHandle();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DisposeManaged()
        {
            // Taking and clearing the chain before invoking it means each destroyer runs at most
            // once, even if Dispose is called again. A destroyer that throws stops the chain and
            // skips setting m_IsDisposed.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Managed destroyers run first, while the native model handle is still held, then the
        /// observer block is freed, and the model handle is freed last. Dispose(false) frees
        /// nothing here.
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
        /// Finalization is suppressed only after Dispose(true) has returned, and KeepAlive keeps
        /// this object reachable until both calls finish.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
