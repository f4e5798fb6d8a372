/*
 * Exposes four dialog commands that forward to the native model given to the constructor. The
 * commands reach the model through the base class's RawNativeModel. The constructor builds each
 * command and registers a matching destroyer with NativeModelViewModel2. On Dispose(true) the base
 * runs those destroyers in registration order. Each destroyer nulls its field, raises
 * PropertyChanged for that name, then disposes the old command. The Dispose override records the
 * first disposal and always hands on to the base with the same flag.
 */
using ManagedUI.Interop;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using System;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public class DialogViewModel4 : NativeModelViewModel2, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose(true); later calls still reach base.Dispose because it sits in
        /// a finally block.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each lambda reads RawNativeModel when the command runs, not when it is built, so every
        /// call goes through the handle the base holds at that moment. Registration order (OK,
        /// Apply, Cancel, Help) is the order the destroyers run at disposal.
        /// </summary>
        public unsafe DialogViewModel4(IMeshSmoothHoleEdgesManager* nativeModel) : base(nativeModel)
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

        private ICommand m_OKCommand;
        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// The field is cleared and the change announced before the old command is disposed, so a
        /// binding that re-reads OKCommand during the notice gets null rather than a disposed
        /// command. The as-cast leaves a command that is not IDisposable undisposed.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Set before the notice so anything that reads the flag while handling it sees
            // teardown under way.
            m_InPropertyDestroyer = true;
            ICommand tmpOKCommand = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable tmpOKCommandAsIDisposable = tmpOKCommand as IDisposable;
            if (tmpOKCommandAsIDisposable != null)
                tmpOKCommandAsIDisposable.Dispose();
            // Keeps this instance reachable until teardown has finished.
            GC.KeepAlive(this);
        }

        private ICommand m_ApplyCommand;
        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        /// <summary>
        /// Same clear, notify, dispose order as DestroyOKCommandProperty, for ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand tmpApplyCommand = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable tmpApplyCommandAsIDisposable = tmpApplyCommand as IDisposable;
            if (tmpApplyCommandAsIDisposable != null)
                tmpApplyCommandAsIDisposable.Dispose();
            GC.KeepAlive(this);
        }

        private ICommand m_CancelCommand;
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        /// <summary>
        /// Same teardown as DestroyOKCommandProperty, for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand tmpCancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable tmpCancelCommandAsIDisposable = tmpCancelCommand as IDisposable;
            if (tmpCancelCommandAsIDisposable != null)
                tmpCancelCommandAsIDisposable.Dispose();
            GC.KeepAlive(this);
        }

        private ICommand m_HelpCommand;
        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        /// <summary>
        /// Same teardown as DestroyOKCommandProperty, for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand tmpHelpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable tmpHelpCommandAsIDisposable = tmpHelpCommand as IDisposable;
            if (tmpHelpCommandAsIDisposable != null)
                tmpHelpCommandAsIDisposable.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The try returns at once, but the finally still calls base.Dispose(true). That base call
        /// runs the registered destroyers, then frees the observer and the native handle.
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
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Disposing false touches nothing in this class and only forwards the flag to the
            // base.
            try
            {
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
