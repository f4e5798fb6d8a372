/*
 * Base for view models over a native editable line direction method, built the same way as the
 * spline base. It owns a NativeVectorModelPointer for the native object and a
 * NativeVectorModelObserverPointer, raises property-change and data-error events, and collects
 * command destroyers from derived setters. Dispose(true) runs ReleaseBindings, which calls all
 * command destroyers with null, then the property destroyers, then resets the native pointer; it
 * then disposes the observer wrapper and finally the model wrapper. Dispose(false) does nothing,
 * and GetErrors always returns an empty sequence.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeViewModelBase3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeVectorModelPointer m_spNativeModel;
        private readonly global::NativeVectorModelObserverPointer m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of every registered command setter. EditableViewModelBase2 and
        /// AssignValueViewModel both add to it, so one call clears EnterKeyCommand and
        /// AssignValueCommand together.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        public NativeViewModelBase3(global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* nativeModel)
        {
            m_spNativeModel = new global::NativeVectorModelPointer(nativeModel);
            m_spModelObserverImpl = new global::NativeVectorModelObserverPointer();
            m_PropertyDestroyers = new List<Delegate>();
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }

        private void ReleaseBindings()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Each setter receives null, clears its command, raises PropertyChanged and
                // disposes the old command. The field is cleared afterwards so a later call does
                // not repeat this.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // Each destroyer is called through DynamicInvoke with a single null argument, since
            // the list holds delegates of differing types.
            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            // Done after the setters so no command is left bound when the native pointer is reset.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Synchronized locks on the instance, serializing handler add and remove.
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy keeps the handler from becoming null between the check and the call.
            var handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A get-only auto-property never set here, so it is false unless a subclass overrides it.
        /// </summary>
        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* RawNativeModel
        {
            get
            {
                // GetNative is called on every access; KeepAlive keeps this object, and so its
                // wrapper, reachable until the pointer has been read.
                var nativeModel = m_spNativeModel.GetNative();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Nested finally blocks dispose both wrappers, observer first, even when an
                    // earlier step throws.
                    ReleaseBindings();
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
            GC.KeepAlive(this);
        }
    }
}
