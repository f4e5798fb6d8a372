/*
 * Base view model for a native smooth-hole-edges manager, holding the native model handle and
 * observer handle for derived view models. Derived properties register null-assigning setters
 * here. Disposal invokes all of them, resets the model handle, then releases both handles, so each
 * property is cleared and its old value disposed before the native side goes away. Error reporting
 * always reports no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class MeshSmoothHoleEdgesViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        protected readonly global::NativeModelHandle m_spNativeModel;
        private readonly global::NativeObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call appends to it, and a single call
        /// with null reaches every registered command setter.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds property setters of several types as plain Delegates, which is why teardown has to
        /// call them with DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Commands and properties are cleared while the native model is still valid, and only then
        /// is the model handle reset. DynamicInvoke passes null as the single argument. An
        /// exception from a setter arrives wrapped in TargetInvocationException and skips the
        /// remaining destroyers and the reset.
        /// </summary>
        private void ReleaseResources() {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if(commandDestroyer != null) {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach(Delegate destroyer in m_PropertyDestroyers) {
                destroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void RaiseErrorsChanged(string propertyName) {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if(handler != null) {
                handler(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// HasErrors is always false and GetErrors always returns an empty sequence, so bindings
        /// never see validation errors from this class; ErrorsChanged can still be raised by hand.
        /// </summary>
        public bool HasErrors {
            get {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName) {
            return Array.Empty<object>();
        }

        public unsafe IMeshSmoothHoleEdgesManager* RawNativeModel {
            get {
                return m_spNativeModel.GetNativeManager();
            }
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterResultMethodDestroyer(Action<DrabeVex.Interop.MeshSmoothHoleEdgesManagerViewModel.EditableResultMethodViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// Nested finally blocks make sure the observer handle and then the model handle are
        /// disposed even if ReleaseResources or the observer disposal throws. With disposing_ false
        /// nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing_) {
            if(disposing_) {
                try {
                    ReleaseResources();
                } finally {
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
