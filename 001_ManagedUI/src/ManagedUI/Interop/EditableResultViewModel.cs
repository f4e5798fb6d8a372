/*
 * Wraps a native editable-result pointer for data binding. It keeps the pointer in a
 * NativeEditableResultHandle next to a NativeEditableResultObserver and raises PropertyChanged and
 * ErrorsChanged to subscribers. Subclasses register destroyer actions that clear their own
 * properties. Dispose(true) runs those destroyers once, then disposes the observer and last the
 * native handle. Nested finally blocks make a failure in one step still release the rest.
 * RawNativeModel reads the pointer back from the handle on every access.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableResultViewModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Handler chains are kept in plain fields so the event accessors can lock them and the
        /// raise methods can take a local copy.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;
        /// <summary>
        /// Disposed last in Dispose(true), after the destroyers and the observer have finished.
        /// </summary>
        protected readonly global::NativeEditableResultHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeEditableResultObserver m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast chain of destroyers. It is null before the first registration and is set
        /// back to null as soon as disposal starts.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// RawNativeModel later reads the pointer back from the first slot of the handle's native
        /// block.
        /// </summary>
        public unsafe EditableResultViewModel(global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* nativeModel)
        {
            m_spNativeModel = new global::NativeEditableResultHandle(nativeModel);
            m_spModelObserver = new global::NativeEditableResultObserver();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseOnDispose()
        {
            // The chain is detached before it is invoked, so a second Dispose finds null and runs
            // nothing. If one destroyer throws, the ones after it are skipped and never retried,
            // though Dispose still frees the observer and handle.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so a subscribe and an unsubscribe running at
            // the same time cannot overwrite each other's change to the chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reading the field once means a concurrent remove that empties the chain cannot slip
            // in between the null check and the call.
            PropertyChangedEventHandler handlers = m_PropertyChangedHandlers;
            if (handlers != null)
            {
                handlers(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Same local-copy pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> handlers = m_ErrorsChangedHandlers;
            if (handlers != null)
            {
                handlers(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { get; }

        [Browsable(false)]
        public unsafe global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* RawNativeModel
        {
            get
            {
                // Nothing is cached here; each access reads the current contents of the handle's
                // block.
                global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* model = m_spNativeModel.GetNativeResult();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegates compare equal when their target and method match, so registering the same
            // destroyer again, even as a new method-group delegate, adds nothing. Example:
            // registering A, B, A leaves the chain as A, B, and disposal runs them in that order.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing false does nothing in this class: no destroyers run and neither native
            // wrapper is disposed on that path.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // The observer is released before the native handle, and each sits in a
                    // finally, so both run even if a destroyer or the observer's Dispose throws.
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

        /// <summary>
        /// Called after the full teardown so finalization does not repeat it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
