/*
 * Base view model that holds a native model handle and an observer handle, raises property and
 * error notifications, and owns teardown for derived slots. Derived setters register clearing
 * callbacks here. Command callbacks are combined into one multicast delegate, while bool and int
 * view model callbacks are collected in a list. Dispose(true) invokes every callback with null and
 * resets the native model. It then disposes the observer handle and finally the model handle.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI
{
    namespace Interop
    {
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public partial class ViewModelBase4 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
        {
            protected readonly global::NativeModelHandle3 m_spNativeModel;
            private readonly global::NativeObserverHandle3 m_spModelObserverImpl;
            private bool m_IsDisposed;
            /// <summary>
            /// Multicast: each registration appends, and one invocation runs all of them in order.
            /// </summary>
            private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
            /// <summary>
            /// Stored as Delegate so bool and int callbacks share one list, which is why disposal
            /// calls them through DynamicInvoke.
            /// </summary>
            private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

            /// <summary>
            /// Always reports no errors, and GetErrors returns an empty array for any name,
            /// including null.
            /// </summary>
            public bool HasErrors
            {
                get { return false; }
            }

            public global::System.Collections.IEnumerable GetErrors(string propertyName)
            {
                return global::System.Array.Empty<object>();
            }

            public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            [System.Runtime.CompilerServices.SpecialName]
            protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
            {
                // Copying the handler to a local keeps an unsubscribe between the null check and
                // the call from causing a null invocation.
                System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
                if (eh != null) eh(value0, value1);
            }
            public virtual void RaisePropertyChanged(string propertyName)
            {
                this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
            [System.Runtime.CompilerServices.SpecialName]
            protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
            {
                System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eh = this.ErrorsChanged;
                if (eh != null) eh(value0, value1);
            }
            public void RaiseErrorsChanged(string propertyName)
            {
                this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Reads the pointer from the model handle on every access; nothing is cached here.
            /// </summary>
            public unsafe global::IXformDynamicManager* RawNativeModel
            {
                get { return this.m_spNativeModel.GetModelPointer(); }
            }
            protected void RegisterBoolDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
            {
                this.m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterIntDestroyer(System.Action<ManagedUI.Interop.EditableIntViewModel> setter)
            {
                this.m_PropertyDestroyers.Add(setter);
            }

            /// <summary>
            /// Unlike the bool and int variants, this combines delegates; duplicates are kept and
            /// each one runs at disposal.
            /// </summary>
            protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
            {
                this.m_CommandDestroyer += setter;
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // A false flag does nothing: no callbacks run and no native handles are released
                // from this class.
                if (disposing)
                {
                    try
                    {
                        // Invoked once with null and then dropped, so a second Dispose(true) skips
                        // it.
                        if (this.m_CommandDestroyer != null)
                        {
                            this.m_CommandDestroyer(null);
                            this.m_CommandDestroyer = null;
                        }

                        // Setters register only on non-null values, so invoking them with null
                        // cannot add to this list mid-enumeration. The list is never cleared, so a
                        // second Dispose runs these callbacks again, and the setters then find
                        // null stored and do nothing.
                        foreach (var destroyer in this.m_PropertyDestroyers)
                        {
                            // DynamicInvoke takes a params array, and passing null alone would
                            // mean no arguments to the one-parameter callback; wrapping it in an
                            // array passes one null argument instead.
                            var args = new object[] { null };
                            destroyer.DynamicInvoke(args);
                        }

                        // Reset comes only after every slot has been released.
                        this.m_spNativeModel.reset();
                        if (!m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // Nested finally blocks dispose the model handle even if disposing the
                        // observer handle throws, and both run even if a callback above throws.
                        try
                        {
                            ((System.IDisposable)(this.m_spModelObserverImpl)).Dispose();
                        }
                        finally
                        {
                            ((System.IDisposable)(this.m_spNativeModel)).Dispose();
                        }
                    }
                }
            }

            public void Dispose()
            {
                Dispose(true);
                // Finalization is suppressed because cleanup has already run.
                System.GC.SuppressFinalize(this);
            }
        }
    }
}
