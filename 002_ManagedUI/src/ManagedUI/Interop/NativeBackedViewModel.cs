/*
 * Serves as the base view model over a native ISurfaceNormalSetManager pointer. The constructor
 * wraps that pointer in a NativeSurfaceNormalSetHandle and creates an observer handle and an empty
 * setter list. Derived property setters add themselves through RegisterCommandDestroyer and
 * RegisterBoolPropertyDestroyer. On Dispose(true), ReleaseBindings calls each setter with null so
 * the commands and toggles are disposed, then resets the model handle. The observer and model
 * handles are disposed last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeBackedViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        /// <summary>
        /// Owns the native block; RawNativeModel reads the manager pointer from it, and
        /// ReleaseBindings resets it before disposal.
        /// </summary>
        protected readonly NativeSurfaceNormalSetHandle m_spNativeModel;
        readonly SurfaceNormalSetObserverHandle m_spModelObserverImpl;
        bool m_IsDisposed;
        Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Created in the constructor, so registration and release never see a null list.
        /// </summary>
        readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Derived constructors run after this one, so the handle and setter list are ready before
        /// any property is assigned.
        /// </summary>
        public unsafe NativeBackedViewModel(global::ISurfaceNormalSetManager* nativeModel) {
            this.m_spNativeModel = new global::NativeSurfaceNormalSetHandle(nativeModel);
            this.m_spModelObserverImpl = new global::SurfaceNormalSetObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// No validation at this level: HasErrors is always false and GetErrors returns an empty
        /// sequence whatever name is asked for.
        /// </summary>
        public bool HasErrors {
            get {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName) {
            return System.Array.Empty<object>();
        }

        private void ReleaseBindings() {
            // Invoking the copied delegate once clears every command property; the field is then
            // nulled so the command setters run only once.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null) {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Each call passes a single null through reflection. The setters do not register for
            // null, so the list stays unchanged during enumeration.
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers) {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Comes after all setters, so bound objects are disposed before the model handle is
            // reset.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed) this.m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            this.PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) {
            this.ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The handle is read on every access, and GC.KeepAlive holds this object reachable until
        /// the read completes.
        /// </summary>
        public unsafe global::ISurfaceNormalSetManager* RawNativeModel {
            get {
                global::ISurfaceNormalSetManager* model = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Uses += so each command property joins the same multicast delegate; duplicate entries
        /// only cause a harmless second null assignment.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            this.m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false, nothing here is released.
            if (!disposing) return;
            // Order is bindings, observer handle, model handle; each finally lets the next step
            // run even if the previous one throws.
            try {
                this.ReleaseBindings();
            } finally {
                try {
                    this.m_spModelObserverImpl.Dispose();
                } finally {
                    this.m_spNativeModel.Dispose();
                }
            }
        }

        /// <summary>
        /// Performs the full release and suppresses finalization.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
