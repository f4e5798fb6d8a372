/*
 * A base view model that wraps a native IEditableCalculationType pointer in a handle and
 * implements change and error notification for binding. Derived setters call
 * RegisterCommandDestroyer. Dispose(true) then runs OnDestroyed, which invokes those callbacks and
 * any property-destroyer entries with null, resets the native handle and marks the object
 * disposed; after that the observer handle and then the native handle are disposed. Error
 * reporting is inert, because GetErrors returns an empty sequence for every name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeCalculationViewModelBase: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region PropertyChanged

        private PropertyChangedEventHandler mPropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the field to a local means that a handler removed on another thread between
            // the null test and the call cannot cause a null dereference.
            var propertyChanged = mPropertyChanged;
            propertyChanged?.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region ErrorsChanged

        private EventHandler<DataErrorsChangedEventArgs> mErrorsChanged;

        /// <summary>
        /// This is a get-only auto-property with no initializer and no assignment in this class, so
        /// it reports false unless an override changes it.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            var errorsChanged = mErrorsChanged;
            errorsChanged?.Invoke(value0, value1);
        }

        /// <summary>
        /// Ignores propertyName and returns an empty array for every property, including null or
        /// empty names.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        // Properties
        public unsafe IMeshFillHolesManager.IEditableCalculationType* RawNativeModel
        {
            get
            {
                // Reads the pointer through the handle. KeepAlive then keeps this object, and so
                // the handle, reachable until the read has completed.
                IMeshFillHolesManager.IEditableCalculationType* @return = this.m_spNativeModel.get();
                GC.KeepAlive(this);
                return @return;
            }
        }

        /// <summary>
        /// OnDestroyed resets this handle, and Dispose(true) disposes it last, after the observer
        /// handle below.
        /// </summary>
        protected readonly CalculationTypeNativeHandle m_spNativeModel;
        private readonly CalculationTypeObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// A multicast delegate holding one command setter per registration. Invoking it once with
        /// null clears every registered command property in registration order.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Stored as Delegate because entries can be Action&lt;T&gt; with different T. OnDestroyed
        /// therefore calls each one through DynamicInvoke with a single null argument.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe NativeCalculationViewModelBase(IMeshFillHolesManager.IEditableCalculationType* nativeModel)
        {
            this.m_spNativeModel = new CalculationTypeNativeHandle(nativeModel);
            this.m_spModelObserverImpl = new CalculationTypeObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// The order matters. Commands are cleared first, while the native handle is still set,
        /// then the property callbacks run, and only afterwards is the handle reset. The command
        /// delegate is nulled after it runs, so a second call skips it. The list is not cleared, so
        /// its entries would run again on a second call.
        /// </summary>
        private void OnDestroyed()
        {
            Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        Delegate @delegate = enumerator.Current;
                        // DynamicInvoke wraps any exception a callback throws in
                        // TargetInvocationException. That exception leaves the loop and skips the
                        // handle reset, but Dispose(true) still disposes both handles through its
                        // finally blocks.
                        @delegate.DynamicInvoke(new object[]
                        {
                                null
                        });
                    }
                    while (enumerator.MoveNext());
                }
            }
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Delegate.Combine appends to the invocation list, so callbacks run in registration order.
        /// Combining with a null field just yields the setter itself.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<System.Windows.Input.ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        private void Init()
        {
        }

        /// <summary>
        /// Only disposing true does any work. The nested finally blocks make sure the observer
        /// handle and then the native handle are disposed even if OnDestroyed or the observer
        /// disposal throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDestroyed();
                }
                finally
                {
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

        /// <summary>
        /// SuppressFinalize follows Dispose(true), so any finalizer does not repeat the cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
