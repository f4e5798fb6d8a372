/*
 * Forms the base for view models that wrap a native ISurfaceToSurfaceDeviationAnalysisManager for
 * data binding. Derived setters register themselves through the Register*Destroyer methods.
 * Dispose(true) calls ReleaseBindings, which invokes each setter with null so bound commands and
 * editable properties are disposed and listeners notified, then resets the native model handle.
 * After that the observer handle and the model handle are disposed, each protected by finally.
 * Validation always reports no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DeviationBackedViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        /// <summary>
        /// Handle to the native block holding the manager pointer; RawNativeModel reads through it
        /// and ReleaseBindings resets it.
        /// </summary>
        protected readonly NativeSurfaceDeviationHandle m_spNativeModel;
        readonly SurfaceDeviationObserverHandle m_spModelObserverImpl;
        bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of command setters; invoking it once with null clears every
        /// registered command property.
        /// </summary>
        Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters for editable properties of several element types, stored as Delegate so one list
        /// holds them all; they are invoked by reflection with a single null argument.
        /// </summary>
        readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Validation is not implemented here: HasErrors is always false and GetErrors returns an
        /// empty sequence for any name, including null.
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
            // The delegate is copied, invoked, then cleared so a later release does not run the
            // same command setters again.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null) {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Setters called with null skip registration, so this list is not changed while the
            // foreach runs; a change would make the enumerator throw.
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers) {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Runs only after every setter has disposed its bound command or property.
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
        /// Reads the pointer through the handle on each access; GC.KeepAlive keeps this view model,
        /// and so its handle, reachable until the read has finished.
        /// </summary>
        public unsafe global::ISurfaceToSurfaceDeviationAnalysisManager* RawNativeModel {
            get {
                global::ISurfaceToSurfaceDeviationAnalysisManager* model = this.m_spNativeModel.GetNativeDeviation();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterReferenceCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter) {
            this.m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Uses += so all command properties share one delegate; a setter added twice runs twice,
        /// and the second null assignment finds nothing to replace.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            this.m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false nothing is released; all cleanup happens on the Dispose(true)
            // path.
            if (!disposing) return;
            // Nested finally blocks keep the order bindings, observer handle, model handle, and
            // ensure each later step still runs if an earlier one throws.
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
        /// Runs the full release and tells the runtime that no finalization is needed.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
