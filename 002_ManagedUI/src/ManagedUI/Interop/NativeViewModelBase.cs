/*
 * Base view model for a native trim-to-chains manager. The constructor wraps the native pointer in
 * a holder and creates a selection holder and an empty destroyer list. Derived property setters
 * register null-assigning callbacks here. Dispose invokes those callbacks, resets the model
 * holder, then disposes both holders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        protected readonly NativeModelHolder m_spNativeModel;
        private readonly NativeSelectionHolder m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Runs before any derived constructor, so the destroyer list exists by the time derived
        /// property setters call the Register methods; without it the first Add would throw
        /// NullReferenceException.
        /// </summary>
        public unsafe NativeViewModelBase(IMeshTrimToChainsManager* nativeModel) {
            m_spNativeModel = new NativeModelHolder(nativeModel);
            m_spModelObserverImpl = new NativeSelectionHolder();
            m_PropertyDestroyers = new List<Delegate>();
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Commands are cleared first through the multicast delegate, then each property setter
        /// runs in registration order. m_CommandDestroyer is set to null, so a second teardown
        /// skips the command setters. The property list is kept, so a second teardown calls those
        /// setters again, and ReplaceViewModel finds null already stored and does nothing.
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

        public bool HasErrors {
            get {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName) {
            return Array.Empty<object>();
        }

        /// <summary>
        /// Read through the holder on every access, which the command lambdas in derived classes
        /// depend on.
        /// </summary>
        public unsafe IMeshTrimToChainsManager* RawNativeModel {
            get {
                return m_spNativeModel.GetModel();
            }
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer += setter;
        }

        /// <summary>
        /// Managed teardown comes first, then the selection holder is disposed, then the model
        /// holder, each step guarded by finally.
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
