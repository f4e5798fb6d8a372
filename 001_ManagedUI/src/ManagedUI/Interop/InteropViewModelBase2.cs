/*
 * Serves as the base for view models over a native translate-to-plane manager. It owns a handle to
 * the model pointer and an observer handle, raises PropertyChanged and ErrorsChanged, and keeps a
 * multicast delegate of property destroyers. Derived constructors register one destroyer per
 * property. Dispose(true) runs them all once, in registration order, then disposes the observer
 * handle and finally the model handle, each inside a finally, so a throw earlier does not skip the
 * later releases.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InteropViewModelBase2 : IViewModelBase, IDisposable
    {
        #region Static Fields ============================================
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion


        #region Fields ===================================================
        protected readonly NativeModelHandle10 m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeModelObserverHandle2 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion

        /// <summary>
        /// The model pointer is kept in a native block owned by m_spNativeModel, and the observer
        /// handle is created independently of it.
        /// </summary>
        public unsafe InteropViewModelBase2(IXformTranslateToPlaneManager* nativeModel)
        {
            m_spNativeModel = new NativeModelHandle10(nativeModel);
            m_spModelObserver = new NativeModelObserverHandle2();
        }


        private void CheckForDestroyedProperties()
        {
        }


        #region Events ===================================================
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot lead to invoking null.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion


        #region Public Properties ========================================
        [Browsable(false)]
        public unsafe IXformTranslateToPlaneManager* RawNativeModel
        {
            get { return m_spNativeModel.GetNativeModel(); }
        }
        #endregion


        /// <summary>
        /// Skips a destroyer that is already in the invocation list: delegates built from the same
        /// method and target compare equal, so registering DestroyXProperty twice still runs it
        /// once. Delegate.Combine with a null first argument returns the new delegate, so the first
        /// registration needs no special case.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
        }


        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseManagedResources()
        {
            // Taking the list and clearing the field before invoking it makes a second call do
            // nothing. A destroyer that throws stops the rest of the list, but the finally blocks
            // in Dispose still dispose both handles.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
                m_IsDisposed = true;
        }

        #region IDisposable
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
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
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable
    }
}
