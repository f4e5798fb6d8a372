/*
 * Base view model that holds a native model pointer and an observer, raises PropertyChanged and
 * ErrorsChanged, and keeps callbacks that clear each member property. Subclass setters register a
 * callback whenever they are given a non-null value: commands go into one multicast delegate,
 * other members into a list. On Dispose(true), DestroyMembers calls each callback with null, so
 * each setter raises PropertyChanged and disposes its old value. Then the native model is reset,
 * and the observer and native model are disposed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ViewModelBase6 : INotifyPropertyChanged, INotifyDataErrorInfo, System.IDisposable
    {
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // The local copy keeps a handler removed on another thread between the check and the
            // call from causing a null dereference.
            System.ComponentModel.PropertyChangedEventHandler eventHandlerValue = this.PropertyChanged;
            if (null != eventHandlerValue)
            {
                eventHandlerValue(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eventHandlerValue = this.ErrorsChanged;
            if (null != eventHandlerValue)
            {
                eventHandlerValue(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// RawNativeModel reads the interface pointer from this holder on every access; derived
        /// members such as CreateResultBy read and write through it.
        /// </summary>
        protected readonly XformTranslateToPlaneManagerPtr m_spNativeModel;
        public unsafe IXformTranslateToPlaneManager* RawNativeModel => m_spNativeModel.get(); 
        private readonly NativeTargetPtr m_spModelObserverImpl;
        private bool m_IsDisposed;

        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// A list of destroyers for each member that is a user-visible model.
        /// When the view model is disposed, we hit all of the registered property destroyers.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();

        protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterPlaneSelectorDestroyer(System.Action<MCCoreBase.Interop.Planes.PlaneSelectionViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterIntDestroyer(System.Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// No validation errors are ever reported: HasErrors is always false, and GetErrors returns
        /// an empty array for any name.
        /// </summary>
        public bool HasErrors => false;

        public System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();

        protected void RegisterPlaneReferencesDestroyer(System.Action<MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
            System.GC.KeepAlive(this);
        }

        private void DestroyMembers()
        {
            {
                System.Action<System.Windows.Input.ICommand> commandDestroyer = m_CommandDestroyer;
                if (null != commandDestroyer)
                {
                    // Setters called with null skip registration, so no callback is added while
                    // these run. For the list below, this also keeps the foreach from failing on a
                    // modified collection.
                    commandDestroyer(null);
                    // Cleared so a repeated teardown skips the command setters; the property list
                    // is kept, but a second pass only finds null already stored.
                    m_CommandDestroyer = null;
                }
            }
            foreach (System.Delegate destroyer in m_PropertyDestroyers)
            {
                // A one-element array holding null binds null to the single parameter of each
                // typed setter.
                destroyer.DynamicInvoke(new object[] { null });
            }
        }

        private void DisposeManagedResources()
        {
            DestroyMembers();
            // Members are cleared and their old values disposed before the native model pointer is
            // reset.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // Nested finally blocks make the observer and then the native model get
                    // disposed even if an earlier step throws.
                    try { 
                        m_spModelObserverImpl.Dispose(); 
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally { }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
