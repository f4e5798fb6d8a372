/*
 * Exposes four dialog buttons of a native facets manager as WPF commands. OK, Apply, Cancel and
 * Help each wrap an ActionCommand whose action reads RawNativeModel when it runs and calls the
 * matching native method. The constructor creates each command and registers a destroyer for it
 * with NativeFacetsViewModelBase. On Dispose(true) this override sets its own flag first. The base
 * then runs the destroyers, each of which nulls a command, raises PropertyChanged and disposes the
 * old command, and finally releases the observer and native-model handles.
 */
namespace DrabeVex.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    using ManagedUI.Interop;

    public class FacetsCommandsViewModel : NativeFacetsViewModelBase, IDisposable
    {
        #region Fields

        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_OKCommand;

        private System.Windows.Input.ICommand m_ApplyCommand;

        private System.Windows.Input.ICommand m_CancelCommand;

        private System.Windows.Input.ICommand m_HelpCommand;
        #endregion

        /// <summary>
        /// nativeModel goes straight to the base, which stores it in a FacetsManagerHandle. The
        /// lambdas below read it back through RawNativeModel only when a command executes, not when
        /// it is built. RegisterPropertyDestroyer skips a destroyer that is already registered for
        /// this instance, so the list ends with four entries in the order OK, Apply, Cancel, Help.
        /// </summary>
        public unsafe FacetsCommandsViewModel(IMeshModifyFacetsManager* nativeModel) : base(nativeModel)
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

        /// <summary>
        /// Only sets the flag. A second call finds it set and does nothing more.
        /// </summary>
        private void Dispose() {
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        #region Commands

        #region OKCommand
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// The order matters. The old command is kept in a local, the field is nulled, and
        /// PropertyChanged is raised before disposal, so a binding that re-reads OKCommand gets
        /// null rather than a disposed command. m_InPropertyDestroyer is set here and stays set.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // The command is disposed only when its object implements IDisposable; otherwise
            // dropping the reference is the whole cleanup.
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #region ApplyCommand
        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Same teardown sequence as DestroyOKCommandProperty, applied to the Apply command.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #region CancelCommand
        [Browsable(false)]
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Same teardown sequence as DestroyOKCommandProperty, applied to the Cancel command.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #region HelpCommand
        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Same teardown sequence as DestroyOKCommandProperty, applied to the Help command.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #endregion

        #region Disposing

        /// <summary>
        /// For disposing true, base.Dispose(true) sits in a finally, so the base still destroys
        /// properties and frees its handles if the derived step throws. For disposing false this
        /// method only forwards to the base, which does nothing for false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose();
                } finally {
                    base.Dispose(true);
                }

            } else {
                try {
                } finally  {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
