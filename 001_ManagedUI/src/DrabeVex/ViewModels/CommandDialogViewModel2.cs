/*
 * Adds OK, Apply, Cancel and Help commands to the wireframe break view model base and exposes them
 * as read-only properties hidden from property grids. Each command has a destroyer that clears its
 * field, notifies bindings and then disposes the old command. Dispose(bool) marks this instance
 * disposed and always hands on to the base, whose Dispose(true) runs any destroyers registered
 * with it and disposes the native model and observer handles.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public partial class CommandDialogViewModel2 : WireframeBreakManyPiecesViewModelBase, IDisposable
    {
        /// <summary>
        /// Set on the first disposing call; later calls leave it true and still reach the base.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Order matters: the field is nulled and PropertyChanged raised before the old command is
        /// disposed, so a binding that rereads OKCommand during the notification gets null rather
        /// than a disposed command. A command that is not IDisposable is only dropped.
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

        [DisplayName("HelpCommand")]
        [Browsable(false)]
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
        /// base.Dispose sits in finally so base cleanup still runs if the flag update throws; the
        /// false path skips the flag and goes straight to the base, which acts only when disposing
        /// is true.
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
