namespace ManagedUI.Interop
{
    /// <summary>Provides change notifications to observers.</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class MeshCheckViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Written only by the synchronized add and remove accessors below.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;


        /// <summary>Provides change notifications to observers.</summary>
        protected readonly global::MeshCheckManagerNative m_spNativeModel;

        /// <summary>Provides change notifications to observers.</summary>
        private readonly global::MeshCheckObserverNative m_spModelObserverImpl;

        private bool m_IsDisposed = false;


        /// <summary>
        /// A multicast delegate of command setters. Cleanup invokes it once with null to clear
        /// every command.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// Holds both bool and int property setters, which is why they are stored as Delegate and
        /// called through DynamicInvoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers
            = new System.Collections.Generic.List<System.Delegate>();


        /// <summary>Provides change notifications to observers.</summary>
        private void Cleanup()
        {

            // The field is copied into a local before it is invoked and then nulled.
            System.Action<System.Windows.Input.ICommand> commandDestroyer = m_CommandDestroyer;

            // Skipped when no non-null command was ever set.
            if (!(commandDestroyer is null))
            {
                // restore all default commands owned by the native class

                commandDestroyer.Invoke(null);

                // Clearing the field stops a second Cleanup from invoking the command setters
                // again. The property destroyer list stays populated.
                m_CommandDestroyer = null;
            }

            foreach (var setter in m_PropertyDestroyers)
            {
                // DynamicInvoke needs an argument array. The single null element clears the
                // property.
                var parameters = new object[] { null };

                // restore all default PropertyChanged owned by the client classes

                setter.DynamicInvoke(parameters);
            }

            // clean up native resources

            m_spNativeModel.reset();

            // Bound properties and commands have already been cleared by this point, so nothing
            // bound refers to the model after it is reset.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>Occurs when a property value changes.</summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on this instance, so concurrent Combine calls cannot lose a handler.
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
            // Does nothing when there are no subscribers.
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
            // The sender is always this instance.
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
            // Does nothing when there are no subscribers.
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
            // A null or empty name refers to errors on the whole object.
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Gets the native model.</summary>
        public unsafe global::IMeshCheckManager* RawNativeModel
        {
            get
            {
                // Borrowed pointer, not valid after Dispose.
                global::IMeshCheckManager* returnValue = m_spNativeModel.GetNativeModel();
                System.GC.KeepAlive(this);
                return returnValue;
            }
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

        /// <summary>Registers the setter.</summary>
        /// <param name="setter">The setter.</param>
        protected void RegisterBoolPropertyDestroyer(
            System.Action<ManagedUI.Interop.EditableBoolViewModel> setter
        )
        {
            // Appended to the list without a duplicate check, so each non-null assignment adds one
            // more entry.
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>Registers the setter.</summary>
        /// <param name="setter">The setter.</param>
        protected void RegisterIntPropertyDestroyer(
            System.Action<ManagedUI.Interop.EditableIntViewModel> setter
        )
        {
            // Int setters share the same list as bool setters. Cleanup calls them in the order
            // they were registered.
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>Registers the destroyer.</summary>
        /// <param name="setter">The setter.</param>
        protected void RegisterCommandDestroyer(
            System.Action<System.Windows.Input.ICommand> setter
        )
        {
            // Combine handles the null initial value, so the first setter becomes the delegate.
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
            // The observer is released before the model. The nested finally blocks still reach
            // both disposals when Cleanup throws.
            if (disposing)
            {

                try
                {
                    // Nothing is done on the finalizer path; only the native wrappers' finalizers
                    // run then.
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
            // Finalization is suppressed even though this class declares no finalizer in the shown
            // code.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

    }
}
