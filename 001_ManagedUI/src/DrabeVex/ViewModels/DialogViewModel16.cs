/*
 * Wraps a native refine-manager dialog object so a UI can bind four commands to it. OK, Apply,
 * Cancel and Help each forward to the call of the same name on RawNativeModel, the pointer the
 * base class keeps. The constructor builds each command and registers a matching destroyer with
 * the base. On disposal the base runs those destroyers, and each one nulls its command, raises
 * PropertyChanged so bindings drop it, and disposes it if it is disposable. Dispose(bool) only
 * marks this level disposed and then always hands over to the base, which frees the native
 * handles.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public class DialogViewModel16 : ManagedUI.Interop.InteropViewModelBase3, IDisposable
    {
        bool m_IsDisposed;
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        /// <summary>
        /// Each lambda reads RawNativeModel when the command runs rather than capturing the pointer
        /// here, so the call goes through the base's native handle at that moment. The destroyers
        /// registered alongside null these commands during Dispose.
        /// </summary>
        public unsafe DialogViewModel16(IMeshRefineManager* nativeModel) : base(nativeModel)
        {
            m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }

        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Clears the field before raising PropertyChanged, so a listener that re-reads OKCommand
        /// gets null, and only then disposes the old command. m_InPropertyDestroyer records that
        /// teardown is under way. The other three destroyers below follow the same order.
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
            GC.KeepAlive(this);
        }

        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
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
            GC.KeepAlive(this);
        }

        [Browsable(false)]
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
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
            GC.KeepAlive(this);
        }

        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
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
            GC.KeepAlive(this);
        }

        /// <summary>
        /// In the disposing branch the flag is set inside try, so base.Dispose(true) still runs if
        /// anything there throws. The finalizer path, with disposing false, has nothing of its own
        /// to release and goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
