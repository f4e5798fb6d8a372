/*
 * Base view model around a native entity-method handle and a model observer handle, raising
 * property-change and error-change notices and tearing down registered properties on disposal.
 * Derived classes register destroyer callbacks. Explicit disposal runs them once, then disposes
 * the observer handle and last the native model handle, each step guarded by finally so a throw
 * earlier does not skip later releases. The non-explicit branch does nothing here.
 */
using System;
using System.ComponentModel;
using MCCoreBase;
using MCCoreBase.ViewModels;
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using NativeInterop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeEntityViewModelBase : IViewModelBase, IDisposable
    {
        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        public static string IsInvalidPropertyName;

        protected readonly NativeEntityMethodHandle2 m_spNativeModel;

        protected IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeEntityObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no subscribers the null-conditional call is a no-op.
            PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { get; }

        /// <summary>
        /// Gets the native entity wrapped by this view model.
        /// </summary>
        [Browsable(false)]
        public IMeshFillHolesManager.IEditableEntityMethod* RawNativeModel
        {
            // Returns the pointer stored in the handle's native block, not a copy of the entity.
            get { return m_spNativeModel.GetEntityMethodPointer(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same destroyer
            // twice still runs it only once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void Destroy()
        {
            // Detaching the list before invoking it means a second Destroy call finds it null and
            // cannot rerun any destroyer.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            // In a multicast delegate, a throwing destroyer stops the ones after it; Dispose then
            // still releases both handles through its finally blocks.
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        protected virtual void Dispose(bool isExplicitCall)
        {
            if (isExplicitCall)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    // The observer is released before the native model handle it belongs to.
                    try
                    {
                        m_spModelObserver.Dispose();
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
            // After an explicit release the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
