using System;
using System.ComponentModel;
using System.Windows.Input;

using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public class DialogCommandsViewModel4 : NativeModelViewModelBase3, IDisposable
    {
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        #region OKCommand

        /// <summary>
        /// Gets the OKCommand property.  This ICommand is used when the OK button is invoked.
        /// </summary>
        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Destroys the OKCommand property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Marks the teardown before listeners hear of the change, so handlers can tell the
            // null comes from destruction.
            m_InPropertyDestroyer = true;
            // The old value is kept aside so it can be disposed after the field is cleared; a
            // command that is not IDisposable is just dropped.
            var oldValue = m_OKCommand;
            m_OKCommand = null;
            // Listeners are told the property is now null before the old command is disposed, so a
            // binding never holds a disposed command after the notification.
            RaisePropertyChanged("OKCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // OKCommand

        #region ApplyCommand

        /// <summary>
        /// Gets the ApplyCommand property.  This ICommand is used when the Apply button is invoked.
        /// </summary>
        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        /// <summary>
        /// Destroys the ApplyCommand property.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // ApplyCommand

        #region CancelCommand

        /// <summary>
        /// Gets the CancelCommand property.  This ICommand is used when the Cancel button is invoked.
        /// </summary>
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        /// <summary>
        /// Destroys the CancelCommand property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // CancelCommand

        #region HelpCommand

        /// <summary>
        /// Gets the HelpCommand property.  This ICommand is used when the Help button is invoked.
        /// </summary>
        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        /// <summary>
        /// Destroys the HelpCommand property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // HelpCommand

        /// <summary>
        /// Only marks this level as disposed; the native release is done by the base, which always
        /// runs through the finally even if the flag step throws.
        /// </summary>
        protected override void Dispose(bool isExplicitCall)
        {
            if (isExplicitCall)
            {
                try
                {
                    // The flag only moves from false to true, so repeated calls leave it set.
                    if (!m_IsDisposed) { m_IsDisposed = true; }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
