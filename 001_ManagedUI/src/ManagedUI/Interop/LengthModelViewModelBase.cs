/*
 * Base view model that connects a native wireframe length manager to data bindings. It implements
 * property-change and error-change notification, and exposes the native manager pointer through
 * RawNativeModel. It also keeps a multicast list of teardown delegates that derived classes add
 * with RegisterPropertyDestroyer. Disposing runs those delegates first, then releases the
 * model-observer handle and finally the native-model handle. Nested finally blocks ensure that a
 * failure at one stage still lets the later stages run.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class LengthModelViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Virtual, so derived classes can override how subscriptions are stored.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before testing it, so an unsubscribe on another thread
        /// between the test and the call cannot lead to a null invocation. With no subscribers,
        /// nothing happens.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(
            object value0,
            global::System.ComponentModel.PropertyChangedEventArgs value1
        )
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Always reports this instance as the sender. The name is passed through unchecked, so a
        /// misspelt name raises an event that no binding matches.
        /// </summary>
        public virtual void RaisePropertyChanged(
            string propertyName
        )
        {
            this.raise_PropertyChanged(
                this,
                new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)
            );
        }

        /// <summary>
        /// Event from INotifyDataErrorInfo's pattern, raised through RaiseErrorsChanged.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Uses the same local-copy guard as raise_PropertyChanged.
        /// </summary>
        [SpecialName]
        protected virtual void raise_ErrorsChanged(
            object value0,
            global::System.ComponentModel.DataErrorsChangedEventArgs value1
        )
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged, so derived classes cannot change what it
        /// raises.
        /// </summary>
        public void RaiseErrorsChanged(
            string propertyName
        )
        {
            this.raise_ErrorsChanged(
                this,
                new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName)
            );
        }

        /// <summary>
        /// Owns the native length manager. It is disposed last in Dispose(true), after the property
        /// destroyers and the observer.
        /// </summary>
        protected readonly global::LengthManagerHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set to true by the derived DestroyXxxProperty methods before they raise their
        /// notifications.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Owns the model observer. It is released after the destroyers and before the native
        /// model.
        /// </summary>
        private readonly global::LengthModelObserverHandle m_spModelObserver;

        /// <summary>
        /// Multicast teardown list. It stays null until the first registration.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;

        /// <summary>
        /// Fetches the pointer from the handle on every read instead of caching it.
        /// </summary>
        [Browsable(false)]
        public unsafe global::IWireframeModifyLengthManager* RawNativeModel
        {
            get
            {
                global::IWireframeModifyLengthManager* value0;
                value0 = this.m_spNativeModel.GetLengthManager();
                global::System.GC.KeepAlive(this);
                return value0;
            }
        }

        /// <summary>
        /// Adds a destroyer only if an equal delegate (same target and method) is not already in
        /// the list. For example, registering A, then B, then A again leaves the list as A, B.
        /// Passing null leaves the list unchanged.
        /// </summary>
        protected void RegisterPropertyDestroyer(
            global::System.Action destroyer
        )
        {
            if (((this.m_PropertyDestroyer == null) ||
              (global::System.Array.LastIndexOf<global::System.Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                // Combine appends, so destroyers later run in the order they were registered.
                this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }

            global::System.GC.KeepAlive(this);
        }

        #region IDisposable
        /// <summary>
        /// Set the first time ReleaseManagedResources runs.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseManagedResources()
        {
            // The list is taken and the field cleared before invoking, so re-entering Dispose or
            // registering again cannot make the same list run twice. If one destroyer throws, the
            // later ones are skipped and, because the field is already null, are not retried.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Only the disposing path does any work here. With value0 false the method returns without
        /// touching either handle.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value0)
        {
            if (value0)
            {
                try
                {
                    // Runs first, so property values are released while both native handles are
                    // still allocated.
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        // Runs in a finally block, so the observer is released even if a destroyer
                        // throws.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // Releases the native model last, also from a finally block, so it is
                            // freed even if disposing the observer throws.
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the disposing path and then suppresses finalization of this view model.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
        #endregion
    }
}
