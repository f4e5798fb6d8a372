using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// DialogButtonsViewModel
    /// </summary>
    public class DialogButtonsViewModel : global::ManagedUI.Interop.ModelViewModelBase, IDisposable
    {
        #region Commands

        /// <summary>
        /// Flag to indicate if Dispose() has been called
        /// </summary>
        private Boolean m_IsDisposed;

        /// <summary>
        /// OKCommand
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;

        /// <summary>
        /// ApplyCommand
        /// </summary>
        private System.Windows.Input.ICommand m_ApplyCommand;

        /// <summary>
        /// CancelCommand
        /// </summary>
        private System.Windows.Input.ICommand m_CancelCommand;

        /// <summary>
        /// HelpCommand
        /// </summary>
        private System.Windows.Input.ICommand m_HelpCommand;

        #endregion

        /// <summary>
        /// Creates the OK, Apply, Cancel and Help commands over the native model and registers
        /// their destroyers.
        /// </summary>
        public unsafe DialogButtonsViewModel(IMeshExplodeMeshManager* nativeModel) : base(nativeModel)
        {
            m_OKCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->OK());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }

        #region Command Properties

        /// <summary>
        /// OKCommand
        /// </summary>
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            // Null until a command is assigned; after teardown it is null again.
            get
            {
                return m_OKCommand;
            }
        }   // OKCommand
        /// <summary>
        /// Called to dispose the OKCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Flags teardown so change handlers can ignore the notification that follows.
            m_InPropertyDestroyer = true;
            var dispValue = m_OKCommand;
            // Cleared before notifying so the bound button drops the command before it is
            // disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Commands are disposed only if they implement IDisposable.
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// ApplyCommand
        /// </summary>
        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }   // ApplyCommand
        /// <summary>
        /// Called to dispose the ApplyCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            // Same teardown order as OKCommand: flag, clear, notify, then dispose.
            m_InPropertyDestroyer = true;
            var dispValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// CancelCommand
        /// </summary>
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }   // CancelCommand
        /// <summary>
        /// Called to dispose the CancelCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            // Same teardown order as OKCommand: flag, clear, notify, then dispose.
            m_InPropertyDestroyer = true;
            var dispValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// HelpCommand
        /// </summary>
        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }   // HelpCommand
        /// <summary>
        /// Called to dispose the HelpCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // Same teardown order as OKCommand: flag, clear, notify, then dispose.
            m_InPropertyDestroyer = true;
            var dispValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        #endregion // Command Properties

        #region Life Cycle Management

        /// <summary>
        /// Called to cleanup unmanaged resources
        /// </summary>
        /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean isDisposing)
        {
            // Managed cleanup happens only on explicit Dispose, never on the finalizer thread.
            if (isDisposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        // Set once so repeated Dispose calls skip this level's work.
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally so the base always releases the native model and observer.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // Finalizer path leaves managed members alone and only forwards to the base.
                    base.Dispose(false);
                }
            }
        }

        #endregion // Life Cycle Management
    }
}
