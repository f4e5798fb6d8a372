/*
 * Base class for the SelectionType view models. It wraps the native editable selection-type
 * pointer in a handle, exposes it as RawNativeModel, raises property-changed and errors-changed
 * events, and keeps a chain of property destroyers that derived classes register. Dispose(true)
 * runs those destroyers once, then disposes the model observer and then the native handle, each
 * step in a finally so the later ones still run if an earlier one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using DrabeVex.ViewModels;
    using NativeInterop;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SelectionTypeViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// Owns the native pointer passed to the constructor. RawNativeModel and the derived
        /// commands read through it, and it is disposed last.
        /// </summary>
        protected readonly SelectionTypeNativeModel m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Each derived destroyer sets this to true when it runs.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly SelectionTypeModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public unsafe SelectionTypeViewModelBase(global::IMeshDecimationManager.IEditableSelectionType* nativeModel)
        {
            m_spNativeModel = new SelectionTypeNativeModel(nativeModel);
            m_spModelObserver = new SelectionTypeModelObserver();
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        [SpecialName]
        protected virtual unsafe void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        [SpecialName]
        protected virtual unsafe void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler.Invoke(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe global::IMeshDecimationManager.IEditableSelectionType* RawNativeModel
        {
            get { return m_spNativeModel.GetNativeSelectionType(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares both target and method, so registering the same method on
            // the same instance again does nothing. Destroyers run in the order registered, with
            // base-class constructors registering before derived ones.
            if ((m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DestroyModel()
        {
            Action destroyer = m_PropertyDestroyer;
            // The field is cleared before invoking, so a second Dispose finds nothing to run. If
            // one destroyer throws, those after it in the chain do not run and are not kept.
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing false this method does nothing.
            if (disposing)
            {
                try
                {
                    unsafe
                    {
                        DestroyModel();
                    }
                }
                finally
                {
                    try
                    {
                        unsafe
                        {
                            m_spModelObserver.Dispose();
                        }
                    }
                    finally
                    {
                        unsafe
                        {
                            m_spNativeModel.Dispose();
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Virtual dispatch reaches the most derived Dispose(bool), which chains back here
            // through its base calls.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
