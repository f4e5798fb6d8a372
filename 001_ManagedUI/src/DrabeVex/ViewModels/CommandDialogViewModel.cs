/*
 * Exposes four dialog commands (OK, Apply, Cancel, Help) as read-only properties on a view model
 * whose lifetime is tied to NativeBackedViewModel. Each command has a destroyer that clears its
 * backing field, notifies bindings and then disposes the old command if it is disposable. The base
 * class runs destroyers passed to RegisterPropertyDestroyer when the object is disposed. Dispose
 * marks this layer disposed and then calls the base on both paths, and the base releases the
 * native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public class CommandDialogViewModel : NativeBackedViewModel, IDisposable
    {
        private bool m_IsDisposed = false;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void ReleaseManaged()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void ReleaseUnmanaged()
        {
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

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            // The field is cleared before the notification, so a binding that re-reads OKCommand
            // during PropertyChanged gets null rather than a command that is about to be disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // ICommand is not itself disposable, so disposal happens only for instances that also
            // implement IDisposable. For a null field or a plain ICommand the test is false, and
            // the old value is just dropped.
            if (command is IDisposable disposable)
            {
                disposable.Dispose();
            }
            // Keeps this instance reachable until the destroyer has finished its work.
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        /// <summary>
        /// Same clear, notify, dispose order as DestroyOKCommandProperty, for ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            if (command is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        /// <summary>
        /// Same clear, notify, dispose order, for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (command is IDisposable disposable)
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

        /// <summary>
        /// Same clear, notify, dispose order, for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (command is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the disposing path the local flag is set and the base still runs in the finally.
            // The base's destroyers and native-handle release therefore happen even if the local
            // step throws.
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
                    base.Dispose(disposing: true);
                }
                return;
            }
            // With disposing false there is no managed work at this level, and the call only
            // reaches the base.
            try
            {
            }
            finally
            {
                base.Dispose(disposing: false);
            }
        }
    }
}
