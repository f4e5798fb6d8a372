namespace ManagedUI.Interop
{
    /// <summary>Provides change notifications to observers.</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ViewModelBase7 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Backing delegate for the PropertyChanged event. The synchronized add and remove
        /// accessors below are the only writers.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;


        /// <summary>Provides change notifications to observers.</summary>
        protected readonly global::WireframeJoinManagerNative m_spNativeModel;

        /// <summary>Provides change notifications to observers.</summary>
        private readonly global::WireframeJoinObserverNative m_spModelObserverImpl;

        private bool m_IsDisposed = false;


        /// <summary>
        /// One multicast delegate that combines every registered command setter. Invoking it with
        /// null clears all commands in registration order.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// Property setters of different Action types are kept as Delegate, so Cleanup has to call
        /// them through DynamicInvoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers
            = new System.Collections.Generic.List<System.Delegate>();

        /// <summary>
        /// Creates the native model handle and its observer.
        /// </summary>
        public unsafe ViewModelBase7(global::IWireframeJoinManager* nativeModel)
        {
            m_spNativeModel = new global::WireframeJoinManagerNative(nativeModel);
            m_spModelObserverImpl = new global::WireframeJoinObserverNative();
        }

        /// <summary>
        /// No property has errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns no errors for any property.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }


        /// <summary>Provides change notifications to observers.</summary>
        private void Cleanup()
        {

            // Copies the field into a local before the null check, because the invoked setters run
            // code while the field is still set.
            System.Action<System.Windows.Input.ICommand> commandDestroyer = m_CommandDestroyer;

            // Null when no non-null command was ever assigned. In that case the command step is
            // skipped.
            if (!(commandDestroyer is null))
            {
                // restore all default commands owned by the native class

                commandDestroyer.Invoke(null);

                // Cleared afterwards so a second Cleanup does not run the command setters again.
                // The property destroyer list is never cleared, so those setters do run again.
                m_CommandDestroyer = null;
            }

            foreach (var setter in m_PropertyDestroyers)
            {
                // DynamicInvoke takes an argument array. A single null element passes null to the
                // typed setter, which clears and disposes the property.
                var parameters = new object[] { null };

                // restore all default PropertyChanged owned by the client classes

                setter.DynamicInvoke(parameters);
            }

            // clean up native resources

            m_spNativeModel.reset();

            // The property and command setters have already run by this point, so bindings let go
            // of the wrapped objects before the native model is reset.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>Occurs when a property value changes.</summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscriptions cannot lose a
            // Combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>Event handler method.</summary>
        /// <param name="value0">The source of the event</param>
        /// <param name="value1">The PropertyChangedEventArgs instance containing the event data.</param>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Reading the field once makes a concurrent unsubscribe safe here. Nothing is raised
            // when no handler is attached.
            m_PropertyChanged?.Invoke(value0, value1);
        }

        /// <summary>
        /// Notifies the caller that the property has changed.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public virtual void RaisePropertyChanged(
            System.String propertyName
        )
        {
            // The sender is always this view model, whatever object calls the method.
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Occurs when the validation errors have changed.</summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>Event handler method.</summary>
        /// <param name="value0">The source of the event</param>
        /// <param name="value1">The DataErrorsChangedEventArgs instance containing the event data.</param>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            // Nothing is raised when no handler is attached.
            m_ErrorsChanged?.Invoke(value0, value1);
        }

        /// <summary>
        /// Invokes the System.ComponentModel.INotifyDataErrorInfo.ErrorsChanged(System.Object,System.ComponentModel.DataErrorsChangedEventArgs) event.
        /// </summary>
        /// <param name="propertyName">The name of the property that has an error.</param>
        public void RaiseErrorsChanged(
            System.String propertyName
        )
        {
            // An empty or null propertyName means errors changed at the object level in
            // INotifyDataErrorInfo.
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Gets the native model.</summary>
        public unsafe global::IWireframeJoinManager* RawNativeModel
        {
            get
            {
                // A raw pointer that no one owns. It must not be used after Dispose, because the
                // wrapper frees the native block.
                global::IWireframeJoinManager* returnValue = m_spNativeModel.GetNativeModel();
                System.GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>Registers the destroyer.</summary>
        /// <param name="setter">The setter.</param>
        protected void RegisterBoolPropertyDestroyer(
            System.Action<ManagedUI.Interop.EditableBoolViewModel> setter
        )
        {
            // Added in registration order with no duplicate check, so setting the same property
            // again adds another entry.
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>Registers the destroyer.</summary>
        /// <param name="setter">The setter.</param>
        protected void RegisterCommandDestroyer(
            System.Action<System.Windows.Input.ICommand> setter
        )
        {
            // Delegate.Combine accepts a null first operand, so the first registration simply
            // becomes the delegate.
            m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(m_CommandDestroyer, setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Required for correct interop")]
        protected virtual void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
        )
        {
            // The nested finally blocks release the observer and then the model even if Cleanup or
            // the observer release throws. The observer goes first, before the model it watches.
            if (disposing)
            {

                try
                {
                    // Finalization does nothing here; only the native wrappers' own finalizers
                    // release native memory then.
                    Cleanup();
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

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public void Dispose()
        {
            Dispose(disposing: true);
            // This stops the finalizer, but the base class declares none in the shown code.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

    }
}
