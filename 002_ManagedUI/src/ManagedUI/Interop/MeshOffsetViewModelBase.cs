/*
 * Base view model for the mesh offset manager: it owns a wrapper around the native manager pointer
 * and a native observer handle. It implements change notification and reports no validation
 * errors. It keeps two kinds of destroyer: one multicast delegate for commands, and a list of
 * property setters of different view model types. Disposal calls every destroyer with null, resets
 * the native model, then disposes the observer handle and the model wrapper. Each later step sits
 * in a finally block, so a failure in an earlier step does not skip it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class MeshOffsetViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::MeshOffsetModelPointer m_spNativeModel;
        private readonly global::MeshOffsetObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of different Action types, so it is typed as Delegate and invoked with
        /// DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseResources()
        {
            // Commands are cleared before properties, and both before the native model is reset,
            // so the setters still run while RawNativeModel points at the manager.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke passes the single null argument to each setter. An exception
                // thrown by a setter arrives wrapped in a TargetInvocationException and stops the
                // loop.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the handler first means a subscriber that unsubscribes between the check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Always false, and GetErrors always returns an empty sequence, so RaiseErrorsChanged can
        /// notify but no errors are ever reported.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }

        public unsafe global::IMeshOffsetManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.get();
            }
        }

        protected void RegisterEditableBool(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterEditableDouble(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterEntityReferences(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterMethodTypeViewModel(Action<DrabeVex.Interop.MeshOffsetManagerViewModel.EditableMethodTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterEditableInt(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Delegate.Combine with a null first argument returns the setter itself. Later calls
        /// append to it, so the destroyer calls the setters in registration order.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
