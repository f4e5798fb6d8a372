/*
 * Holds the standard dialog-button commands (OK, Apply, Cancel, Help) as read-only ICommand
 * properties on top of ViewModelBase3. Each command has a private destroyer that clears and
 * disposes it. A destroyer nulls its field, then raises PropertyChanged so bindings re-read a null
 * command, and only then disposes the old command if it implements IDisposable. The Dispose
 * override records disposal and always forwards to ViewModelBase3.Dispose, which performs the
 * shared teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
 
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public class DialogViewModel3 :
        ViewModelBase3, IDisposable
    {
        #region Dispose
        #region Fields
        /// <summary>
        /// Set once by Dispose(true); the guard keeps the assignment idempotent across repeated
        /// Dispose calls.
        /// </summary>
        private bool m_IsDisposed;
        #endregion
        #region Properties
        #region OKCommand
        #region Accessor
        /// <summary>
        /// Browsable(false) hides the command from property grids; DisplayName fixes the label a
        /// designer shows.
        /// </summary>
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_OKCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Clears OKCommand in three ordered steps. The field is nulled before PropertyChanged is
        /// raised, so any listener that reads OKCommand in its handler gets null rather than a
        /// command about to be disposed; disposal comes last.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");

            // ICommand does not extend IDisposable, so the old command is disposed only if its
            // runtime type implements it; a null field skips disposal.
            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            // Keeps this instance reachable until the method finishes, so it cannot be collected
            // while the teardown above still runs.
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region ApplyCommand
        #region Accessor
        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_ApplyCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same clear, notify, dispose order as the OK destroyer, applied to ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region CancelCommand
        #region Accessor
        [Browsable(false)]
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_CancelCommand;
        #endregion
        #region PropertyDestroyer
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region HelpCommand
        #region Accessor
        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_HelpCommand;
        #endregion
        #region PropertyDestroyer
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #endregion
        #region Finalization
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            #region Managed Cleanup

            // Only an explicit Dispose marks the instance disposed; the disposing == false path
            // touches no managed state.
            if (disposing)
            {
                try
                {
                    if(!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in a finally block so ViewModelBase3's teardown runs even if the
                    // local step throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }

            #endregion
        }
        #endregion
        #endregion //Dispose
    }
}
