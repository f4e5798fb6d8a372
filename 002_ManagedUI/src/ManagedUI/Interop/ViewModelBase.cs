/*
 * Base for the view models that wrap a native manager. It implements property-change and
 * data-error notification, holds the manager and an observer in two smart pointers, and keeps the
 * destroyer callbacks that derived setters register. Dispose(true) first runs every command
 * destroyer and then every property destroyer, each setting its property to null so the old value
 * is disposed. It then resets the manager pointer and disposes the observer holder and the manager
 * holder in nested finally blocks. Error queries always report no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler while combining delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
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

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying to a local before the null check means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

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

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IFileMergePatternManager* RawNativeModel
        {
            get
            {
                IFileMergePatternManager* nativeModel = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        protected readonly IFileMergePatternManagerSmartPtr m_spNativeModel;
        private readonly ModelObserverImplSmartPtr m_spModelObserverImpl;

        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>The 002 copy of the surface normal orient dialog derives from this base and is not the joined copy: it holds no manager.</summary>
        protected ViewModelBase()
        {
        }

        /// <summary>
        /// Creates the destroyer list here, before any derived setter runs, because every Register
        /// call appends to it.
        /// </summary>
        public unsafe ViewModelBase(global::IFileMergePatternManager* nativeModel)
        {
            this.m_spNativeModel = new global::IFileMergePatternManagerSmartPtr(nativeModel);
            this.m_spModelObserverImpl = new global::ModelObserverImplSmartPtr();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        public bool HasErrors
        {
            get
            {
                // Always false, and GetErrors always returns an empty array, so raising
                // ErrorsChanged never leads a binding to any errors.
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        /// <summary>
        /// Command destroyers are combined into one delegate, run together with a null argument,
        /// and then cleared so a second call skips them. Each property destroyer is called by
        /// DynamicInvoke because the list holds delegates of different parameter types. Only then
        /// is the manager pointer reset, after every editor holding a native field address is
        /// disposed.
        /// </summary>
        private void ReleaseResources()
        {
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers)
            {
                var args = new object[] { null };
                propertyDestroyer.DynamicInvoke(args);
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // += builds a multicast delegate, so invocation runs the command setters in
            // registration order: base buttons before derived commands.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer holder and the manager holder
                // are both disposed even if a destroyer or reset throws. Dispose(false) releases
                // nothing here.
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
            GC.KeepAlive(this);
        }
    }
}
