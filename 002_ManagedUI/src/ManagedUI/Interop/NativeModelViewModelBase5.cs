/*
 * A base view model over a native mesh fill-holes manager pointer, used by DialogViewModel7. It
 * implements change and error notification and collects teardown callbacks from derived classes:
 * one combined command setter and one list of typed property setters. On Dispose(true) it invokes
 * each callback with null and resets the native handle. It then disposes the observer handle
 * followed by the manager handle, and the nested finally blocks make sure both run even if an
 * earlier step throws.
 */
using ManagedUI.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModelBase5: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
        #region PropertyChanged

        private PropertyChangedEventHandler mPropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Adding and removing handlers is serialised on this instance, so a concurrent
            // subscribe and unsubscribe cannot drop a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The local copy guards against the field becoming null between the test and the
            // invoke.
            var propertyChanged = mPropertyChanged;
            propertyChanged?.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region ErrorsChanged

        private EventHandler<DataErrorsChangedEventArgs> mErrorsChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            var errorsChanged = mErrorsChanged;
            errorsChanged?.Invoke(value0, value1);
        }

        /// <summary>
        /// Always false, and GetErrors is always empty, so bound views get no validation errors
        /// from this object. ErrorsChanged can still be raised through RaiseErrorsChanged.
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
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        // Properties
        public unsafe IMeshFillHolesManager* RawNativeModel
        {
            get
            {
                // GetManager reads the manager pointer from the handle, and KeepAlive holds this
                // object until the read has completed.
                IMeshFillHolesManager* @return = this.m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return @return;
            }
        }

        /// <summary>
        /// The manager handle is reset in OnDestroyed and disposed last. The observer handle is
        /// disposed just before it.
        /// </summary>
        protected readonly MeshFillHolesHandle m_spNativeModel;
        private readonly NativeModelHandle6 m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Each typed register method adds its setter to the one shared list. All kinds of property
        /// callbacks therefore run together, in registration order, at teardown, each receiving
        /// null. The typed parameter only restricts what callers can pass, because the list stores
        /// plain Delegate.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityMethodPropertyDestroyer(Action<DrabeVex.Interop.MeshFillHolesManagerViewModel.EditableEntityMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCalculationTypePropertyDestroyer(Action<DrabeVex.Interop.MeshFillHolesManagerViewModel.EditableCalculationTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterProjectionTypePropertyDestroyer(Action<DrabeVex.Interop.MeshFillHolesManagerViewModel.EditableProjectionTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterSmoothingMethodPropertyDestroyer(Action<DrabeVex.Interop.MeshFillHolesManagerViewModel.EditableSmoothingMethodViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A collection property's setter goes into the same list and receives null at teardown
        /// like the scalar ones.
        /// </summary>
        protected void RegisterEntityReferenceCollectionPropertyDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Combined from every RegisterCommandDestroyer call. For DialogViewModel7 it holds four
        /// setters, in OK, Apply, Cancel, Help order.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// The list is created here, before any derived constructor body runs, so derived
        /// constructors can call the register methods.
        /// </summary>
        public unsafe NativeModelViewModelBase5(IMeshFillHolesManager* nativeModel)
        {
            this.m_spNativeModel = new MeshFillHolesHandle(nativeModel);
            this.m_spModelObserverImpl = new NativeModelHandle6();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// For DialogViewModel7, calling the combined delegate with null sets all four command
        /// properties to null. That raises four PropertyChanged events and disposes each disposable
        /// command before the property callbacks run and the handle is reset.
        /// </summary>
        private void OnDestroyed()
        {
            Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        Delegate @delegate = enumerator.Current;
                        // Each entry receives a one-element argument array holding null. An
                        // exception thrown by a callback surfaces wrapped in
                        // TargetInvocationException and stops the remaining entries.
                        @delegate.DynamicInvoke(new object[]
                        {
                                null
                        });
                    }
                    while (enumerator.MoveNext());
                }
            }
            // The reset comes after all callbacks, so a callback that reads RawNativeModel still
            // sees the pointer held before the reset.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Delegate.Combine appends the setter, and the result is reassigned because delegates are
        /// immutable.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<System.Windows.Input.ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        private void Init()
        {
        }

        /// <summary>
        /// Disposing false does nothing here. With true, OnDestroyed runs first, and then both
        /// handles are disposed through nested finally blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDestroyed();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the full disposing path and then suppresses finalisation for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
