/*
 * A base view model over a native IEditableEntityMethod pointer, giving derived entity-method view
 * models change notification, inert error reporting and ordered teardown. Command setters
 * registered by subclasses are combined into one delegate. Dispose(true) invokes it and every list
 * entry with null, resets the pointer handle and sets the disposed flag. It then disposes the
 * observer handle and the pointer handle, each inside a finally block so that a failure earlier
 * does not skip it.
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
	public partial class NativeValidatedViewModelBase: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
        #region PropertyChanged

        private PropertyChangedEventHandler mPropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The lock is taken on this instance for the whole recombination of the handler
            // delegate.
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
            // Reading the field once gives a stable snapshot, so the null check and the invoke see
            // the same delegate.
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
        /// No setter and no initializer, so this class reports false; it is virtual, so subclasses
        /// can override it.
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
        /// Returns an empty array whatever name is passed, so there are never errors to enumerate.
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
        public unsafe IMeshFillHolesManager.IEditableEntityMethod* RawNativeModel
        {
            get
            {
                // Reads the entity-method pointer through the handle. Callers use it directly, for
                // example EnterKeyCommand in EditableEntityMethodViewModelBase.
                IMeshFillHolesManager.IEditableEntityMethod* @return = this.m_spNativeModel.get();
                GC.KeepAlive(this);
                return @return;
            }
        }

        /// <summary>
        /// Created in the constructor, reset during OnDestroyed and disposed after the observer
        /// handle.
        /// </summary>
        protected readonly EntityMethodNativeHandle m_spNativeModel;
        private readonly EntityMethodObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Holds the setters registered by EnterKeyCommand and, in AssignableEntityMethodViewModel,
        /// AssignValueCommand. A non-null assignment made more than once adds the setter again.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Created empty here and consumed by OnDestroyed through DynamicInvoke with a null
        /// argument.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe NativeValidatedViewModelBase(IMeshFillHolesManager.IEditableEntityMethod* nativeModel)
        {
            this.m_spNativeModel = new EntityMethodNativeHandle(nativeModel);
            this.m_spModelObserverImpl = new EntityMethodObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// The command setters run before the list entries, and both run before the pointer handle
        /// is reset. The command delegate is cleared afterwards so that a second call does not run
        /// it again.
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
                        // A callback that throws ends the loop with a TargetInvocationException,
                        // and the handle reset below is then skipped.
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
        /// Combining appends to the invocation list; a null field simply becomes the setter.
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
        /// Only the disposing path does anything here. Its nested finally blocks dispose the
        /// observer handle and then the pointer handle regardless of exceptions.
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
        /// Calls Dispose(true) and then SuppressFinalize, so cleanup is not repeated by
        /// finalisation.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
