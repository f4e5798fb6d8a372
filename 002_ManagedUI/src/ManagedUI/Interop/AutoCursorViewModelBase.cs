/*
 * Gives a native auto-cursor manager a bindable base that follows the same pattern as
 * NativeModelViewModelBase4. It owns an AutoCursorManagerHandle and an AutoCursorObserverHandle,
 * raises change and error events, and collects setters to call with null at Dispose. Derived
 * classes assign their properties through setters that register here. Dispose runs the command
 * setters, then the double property setters, resets the native pointer, and finally frees both
 * handles.
 */
using System;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Input;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
namespace ManagedUI.Interop
{
    #region ManagedUI.Interop.AutoCursorViewModelBase
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class AutoCursorViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Constructors
        /// <summary>
        /// Runs before any derived constructor, so the destroyer list is ready when derived setters
        /// register.
        /// </summary>
        public unsafe AutoCursorViewModelBase(global::IAutoCursorAlongRelativePositionManager* nativeModel)
        {
            this.m_spNativeModel = new global::AutoCursorManagerHandle(nativeModel);
            this.m_spModelObserverImpl = new global::AutoCursorObserverHandle();
            this.m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        }
        #endregion

        #region INotifyPropertyChanged
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Synchronized locks this instance around the delegate combine.
                this.m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "value0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Internal use only")]
        protected virtual void raise_PropertyChanged(Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // The local copy avoids calling a handler list that was emptied between the check and
            // the call.
            System.ComponentModel.PropertyChangedEventHandler raise = this.m_PropertyChangedHandler;
            if (raise != null)
            {
                raise(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Property Destroyers
        /// <summary>
        /// Only double property setters can be registered here; DynamicInvoke passes each of them a
        /// single null.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        protected void RegisterDoublePropertyDestroyer(System.Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
        }
        #endregion

        #region INotifyDataErrorInfo
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "value0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Internal use only")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Internal use only")]
        protected virtual void raise_ErrorsChanged(Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> raise = this.m_ErrorsChangedHandler;
            if (raise != null)
            {
                raise(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        public bool HasErrors
        {
            // Always false; GetErrors below always returns an empty array, so no validation errors
            // are ever reported.
            get { return false; }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }
        #endregion

        #region IAutoCursorAlongRelativePositionManager
        protected readonly global::AutoCursorManagerHandle m_spNativeModel;
        public unsafe global::IAutoCursorAlongRelativePositionManager* RawNativeModel
        {
            // Reads through the handle on every access, so it depends on the handle not yet being
            // disposed.
            get { return this.m_spNativeModel.GetManager(); }
        }
        #endregion

        #region Dispose Methods
        private readonly global::AutoCursorObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Combining with a null field returns the setter itself; later setters are appended
            // and run in that order.
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
        }
 
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        protected virtual void Dispose(bool isDisposing)
        {
            // With false nothing is released here; only the disposing path clears properties and
            // frees the handles.
            if (isDisposing)
            {
                try
                {
                    {
                        var setter = this.m_CommandDestroyer;
                        if (setter != null)
                        {
                            // Runs every registered command setter with null, then clears the
                            // field so they are not run twice.
                            setter(null);
                            this.m_CommandDestroyer = null;
                        }
                    }
                    var enumerator = this.m_PropertyDestroyers.GetEnumerator();
                    while(enumerator.MoveNext())
                    {
                        var parameters = new Object[1];
                        parameters[0] = null;
                        // A setter that receives null for a property already set to null finds the
                        // same reference and does nothing.
                        enumerator.Current.DynamicInvoke(parameters);
                    }
                    // Reset runs after the wrappers that point into native memory have been
                    // disposed.
                    this.m_spNativeModel.reset();
                    if (m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                   	// The nested finally frees the manager handle even when disposing the observer
                   	// handle throws.
                   	try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                		this.m_spNativeModel.Dispose();
                    }
                }
            }
        }
 
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    };

    #endregion
}
