/*
 * Serves as the base view model over a native model pointer, which is kept in a NativeModelHandle4
 * next to a NativeModelObserver. It raises PropertyChanged and ErrorsChanged to subscribers.
 * DialogViewModel4 builds on it: its command lambdas read RawNativeModel, and its destroyers are
 * registered here and run from here. Dispose(true) runs the destroyer chain once, then the
 * observer is disposed and the model handle is disposed last. A finally block guards each of those
 * steps.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel2 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChangedHandlers;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;
        /// <summary>
        /// The block that stores the model pointer; RawNativeModel reads it on every access and
        /// Dispose(true) releases it last.
        /// </summary>
        protected readonly global::NativeModelHandle4 m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Destroyers in registration order; it is cleared to null at the start of disposal so they
        /// can run only once.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Nothing here checks the pointer; whatever is passed in is what RawNativeModel later
        /// returns from the handle's block.
        /// </summary>
        public unsafe NativeModelViewModel2(global::IMeshSmoothHoleEdgesManager* nativeModel)
        {
            m_spNativeModel = new global::NativeModelHandle4(nativeModel);
            m_spModelObserver = new global::NativeModelObserver();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseOnDispose()
        {
            // Detaching the chain before invoking it is what makes repeated Dispose calls
            // harmless. A destroyer that throws stops the rest of the chain, and those destroyers
            // are not retried.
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
            // Synchronized takes this instance's lock, so concurrent add and remove calls on the
            // handler chain are serialized.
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
            // The local copy keeps a concurrent unsubscribe from emptying the field between the
            // check and the call.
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
            // The same copy-then-invoke pattern is used for ErrorsChanged.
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

        [Browsable(false)]
        public unsafe global::IMeshSmoothHoleEdgesManager* RawNativeModel
        {
            get
            {
                // Read fresh each time rather than stored, so callers such as DialogViewModel4's
                // commands always see the handle's current slot.
                global::IMeshSmoothHoleEdgesManager* model = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality is by target and method, so calling this twice for the same
            // destroyer leaves one copy. DialogViewModel4's four registrations give a chain of
            // four entries.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases anything; disposing false leaves the destroyers,
            // the observer and the handle untouched.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Each step sits in a finally, so the observer and then the model handle are
                    // released even when an earlier step throws.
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
        /// Dispose(true) runs first, then SuppressFinalize stops the finalizer from repeating the
        /// work.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
