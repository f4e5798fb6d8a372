/*
 * Gives the file merge pattern view model base the same four dialog commands, OK, Apply, Cancel
 * and Help, as read-only properties kept out of property grids. A destroyer per command empties
 * its field, raises PropertyChanged and then disposes the old command when it is disposable.
 * Dispose(bool) records disposal and always defers to FileMergePatternViewModelBase, whose
 * Dispose(true) runs the registered destroyers and then disposes the observer and native model
 * handles.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public partial class FileMergePatternDialogViewModel : FileMergePatternViewModelBase, IDisposable
    {
        /// <summary>
        /// Becomes true on the first disposing call and is not reset; repeated calls still pass to
        /// the base.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// The field is cleared and the change raised before Dispose, so listeners never read a
        /// command that is already disposed. Running it twice finds null, raises the event again
        /// and disposes nothing.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        /// <summary>
        /// Same steps as the OK destroyer; the cast to IDisposable means a plain ICommand is
        /// released without any cleanup call.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// The finally block guarantees base.Dispose(true) even if the flag block throws; with
        /// disposing false nothing here changes and the base does nothing either.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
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
