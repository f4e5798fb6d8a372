namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Exposes OK, Apply, Cancel and Help as commands that forward to the native manager. Each
    /// command is owned here and released by the destroyer registered for it.
    /// </summary>
    public class DialogViewModel11 : global::ManagedUI.Interop.ViewModelBase7, global::System.IDisposable
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The command fields are set once in the constructor and only nulled by their destroyers,
        /// so the getters return null after teardown.
        /// </summary>
        private global::System.Windows.Input.ICommand m_OKCommand;

        private global::System.Windows.Input.ICommand m_ApplyCommand;

        private global::System.Windows.Input.ICommand m_CancelCommand;

        private global::System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// Each command is registered with its destroyer right after it is created. The lambdas
        /// read RawNativeModel when the command runs, not at construction.
        /// </summary>
        public unsafe DialogViewModel11(global::IXformScaleManager* nativeModel) : base(nativeModel)
        {
            m_OKCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->OK());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new global::QuameFen.MVVM.ActionCommand(() => RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_OKCommand;
            // Cleared before the notification so a binding that re-reads OKCommand gets null
            // rather than a command that is disposed just after.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            // Keeps this instance reachable until the old command's Dispose has returned.
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("ApplyCommand")]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.ComponentModel.DisplayNameAttribute("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only the first explicit call sets the flag. The base call sits in finally,
                    // so it runs on every Dispose(true), repeats included.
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
                // Finalizer path: no managed field is touched, and the base is only told that
                // disposing is false.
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
