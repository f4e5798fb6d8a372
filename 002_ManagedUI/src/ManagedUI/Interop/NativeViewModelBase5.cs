/*
 * Base view model built around a pinned wrapper for an IMeshSmoothAreaManager pointer and a
 * NativeModelObserver3 wrapper, providing property-change and data-error notification and a
 * registry of cleanup setters. Derived classes pass setter delegates to the Register methods:
 * command setters are chained into one multicast delegate, and the rest go into a list.
 * Dispose(true) runs ReleaseProperties, which calls every registered setter with null, resets the
 * native pointer and sets the disposed flag. It then disposes the observer and, last, the pointer
 * wrapper, and the finally blocks let each later step run even if an earlier one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Base view model wrapping the native mesh smoothing model.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        // fields
        protected readonly global::MeshSmoothAreaManagerViewModelPinnedPtr m_spNativeModel;

        /// <summary>
        /// Readonly, so only a constructor can set it; it is disposed after ReleaseProperties and
        /// before the pointer wrapper.
        /// </summary>
        private readonly global::NativeModelObserver3 m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// One multicast delegate: each RegisterCommandDestroyer call appends a setter, and a
        /// single invocation runs them all in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Held as Delegate because the setters take different parameter types, which is why they
        /// are invoked late-bound.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public unsafe global::IMeshSmoothAreaManager* RawNativeModel
        {
            get
            {
                // Reads the pointer through the wrapper on every access instead of caching it, so
                // each access reflects the wrapper's current state.
                global::IMeshSmoothAreaManager* nativeModel = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the event to a local means a handler removed between the null check and the
            // call cannot cause a null dereference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool HasErrors
        {
            get
            {
                // Always false; together with GetErrors returning an empty sequence, this model
                // reports no validation errors even though it can raise ErrorsChanged.
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // Returns an empty sequence for any name, null included.
            return Array.Empty<object>();
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            // Every typed Register method adds to this same list without checking for duplicates,
            // so a setter registered twice is called twice on release.
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityMethodDestroyer(Action<global::DrabeVex.Interop.MeshSmoothAreaManagerViewModel.EditableEntityMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterSelectionTypeDestroyer(Action<global::DrabeVex.Interop.MeshSmoothAreaManagerViewModel.EditableSelectionTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterSmoothingMethodDestroyer(Action<global::DrabeVex.Interop.MeshSmoothAreaManagerViewModel.EditableSmoothingMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterModalStackDestroyer(Action<ModalContentBaseViewModelStack> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // += combines delegates; when the field is null, this setter starts the chain.
            this.m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        private void ReleaseProperties()
        {
            // Commands are released before the other properties.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Cleared after the call so a second ReleaseProperties does not invoke the command
                // setters again.
                this.m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                // The one-element array passes null as the single argument, whereas
                // DynamicInvoke(null) would mean no arguments and fail the parameter count. An
                // exception from a setter arrives wrapped in TargetInvocationException and ends
                // the loop.
                destroyer.DynamicInvoke(new object[] { null });
            }

            // The reset comes only after all setters have run, so any setter touching
            // native-backed objects does so before the model is reset.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing here runs, so this class releases nothing on the
            // finalizer path.
            if (disposing)
            {
                try
                {
                    this.ReleaseProperties();
                }
                finally
                {
                    try
                    {
                        // Runs even if ReleaseProperties threw.
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // Inner finally: the pointer wrapper is disposed last, even if disposing
                        // the observer threw.
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize follows a full dispose, so finalization is skipped for this
            // instance.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
