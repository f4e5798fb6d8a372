/*
 * Base view model for the mesh fill holes manager, holding a native model handle and a model
 * observer handle and forwarding property-change and error-change notices. Derived classes
 * register destroyer callbacks, which explicit disposal runs once before disposing the observer
 * handle and then the model handle. Nested finally blocks make each release run even when an
 * earlier one throws. Dispose(false) releases nothing at this level.
 */
using System;
using System.ComponentModel;
using MCCoreBase.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeModelViewModelBase3 : IViewModelBase, IDisposable
    {
        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        public static string IsInvalidPropertyName;

        protected readonly NativeMeshFillHolesManagerHandle m_spNativeModel;

        protected IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeModelObserverHandle4 m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raising with no subscribers does nothing.
            PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the native model wrapped by this view model.
        /// </summary>
        [Browsable(false)]
        public IMeshFillHolesManager* RawNativeModel
        {
            // Reads the manager pointer held in the handle's block on every call.
            get { return m_spNativeModel.GetModelPointer(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer already in the invocation list is not added again, so each registered
            // destroyer runs once per Destroy.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void Destroy()
        {
            // The field is cleared before invoking, so repeating Destroy finds no destroyers left
            // to run.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            // If one destroyer throws, the rest of the list is skipped, but the handle releases in
            // Dispose still run.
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
                    // The observer handle is disposed first, the model handle last, even if the
                    // observer's release throws.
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
            // Suppresses finalization once the explicit release has run.
            GC.SuppressFinalize(this);
        }
    }
}
