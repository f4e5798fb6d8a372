using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base class for native models transformed into Interop Class
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class FileMergePatternViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Owns the native model and is disposed after the observer.
        /// </summary>
        protected readonly FileMergePatternHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set by derived destroyers during teardown of a property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly FileMergePatternObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of teardown actions, each registered at most once.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseModel()
        {
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Raise when a property on this object has a new value.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler keeps an unsubscribe from another thread from causing a null call.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raise an event when a property is changed on this object.
        /// </summary>
        /// <param name="propertyName">the name of the property that changed</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raise when a property in this object has an error.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Same local copy pattern as OnPropertyChanged.
        /// </summary>
        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> temp = this.ErrorsChanged;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        /// <summary>
        /// Raise an event when the validation fails on one of the properties of this object.
        /// </summary>
        /// <param name="propertyName">the property with the error</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the raw pointer to the native object
        /// </summary>
        [Browsable(false)]
        public unsafe IFileMergePatternManager* RawNativeModel
        {
            // Only valid while m_spNativeModel is not disposed.
            get { return m_spNativeModel.GetNativeModel(); }
        }

        /// <summary>
        /// Registers a delegate to execute when disposing the view model. Usefull to dispose of IDisposable properties.
        /// </summary>
        /// <param name="destroyer"></param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality means the same method on the same target is added only once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
        }

        /// <summary>
        /// Order: release the model, dispose the observer, then the native model. Nested finally
        /// blocks keep each step running after a failure.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseModel();
                }
                finally
                {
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
            // Prevents a finalizer from freeing the native handles a second time.
            GC.SuppressFinalize(this);
        }
    }
}
