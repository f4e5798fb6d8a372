/*
 * Supplies the OK, Apply, Cancel and Help commands for a dialog backed by a native
 * relative-position manager, and each command forwards to the matching native method. The
 * constructor hands the native pointer to AutoCursorViewModelBase first and then creates the four
 * commands, which look up RawNativeModel only when they run. Each setter registers a reassigning
 * lambda through RegisterCommandDestroyer, stores the new command, raises PropertyChanged with the
 * property name and disposes the replaced command when it is IDisposable. Dispose adds nothing of
 * its own and forwards the same flag to the base.
 */
namespace DrabeVex.Interop
{
    /// <summary>Contains the dialog commands with which to manage the position selection.</summary>
    public class DialogCommandsBase2 : ManagedUI.Interop.AutoCursorViewModelBase, System.IDisposable
    {


        /// <summary>
        /// Backing field for OKCommand; only the private setter writes it, so notification and
        /// disposal of the old command go with every change.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;


        private System.Windows.Input.ICommand m_ApplyCommand;


        private System.Windows.Input.ICommand m_CancelCommand;


        private System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor runs before these assignments; the native pointer is not
        /// dereferenced here, only when a command executes.
        /// </summary>
        public unsafe DialogCommandsBase2(IAutoCursorAlongRelativePositionManager* nativeModel) : base(nativeModel)
        {
            // Assigning through the property rather than the field registers the reassigning
            // lambda and raises PropertyChanged.
            OKCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->OK());
            ApplyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Apply());
            CancelCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Cancel());
            HelpCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Help());
        }


        /// <summary>Gets the OK command.</summary>
        [System.ComponentModel.DisplayName("OK")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {
                // A null value skips registration, so a reset that passes null does not add itself
                // again.
                if (!(value is null))
                {
                    // The lambda assigns back through this property, so a later call from the base
                    // replaces or clears OKCommand with the same notification and disposal steps.
                    RegisterCommandDestroyer(setter => OKCommand = setter);
                }
                var oldValue = m_OKCommand;
                // Equal references leave everything unchanged: no event and no dispose.
                if (oldValue != value)
                {
                    m_OKCommand = value;
                    // Raised before the old command is disposed, so listeners move to the new
                    // command while the old one is still intact.
                    RaisePropertyChanged("OKCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }
                // Keeps this object reachable until the setter ends.
                System.GC.KeepAlive(this);
            }
        }


        /// <summary>Gets the Apply command.</summary>
        [System.ComponentModel.DisplayName("Apply")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            private set
            {
                if (!(value is null))
                {
                    // Same pattern as OKCommand: each non-null assignment adds another lambda to
                    // the base's command destroyer.
                    RegisterCommandDestroyer(setter => ApplyCommand = setter);
                }
                var oldValue = m_ApplyCommand;
                if (oldValue != value)
                {
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }
                System.GC.KeepAlive(this);
            }
        }


        /// <summary>Gets the Cancel command.</summary>
        [System.ComponentModel.DisplayName("Cancel")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (!(value is null))
                {
                    RegisterCommandDestroyer(setter => CancelCommand = setter);
                }
                var oldValue = m_CancelCommand;
                if (oldValue != value)
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }
                System.GC.KeepAlive(this);
            }
        }


        /// <summary>Gets the Help command.</summary>
        [System.ComponentModel.DisplayName("Help")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (!(value is null))
                {
                    RegisterCommandDestroyer(setter => HelpCommand = setter);
                }
                var oldValue = m_HelpCommand;
                if (oldValue != value)
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }
                System.GC.KeepAlive(this);
            }
        }


        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Required for correct interop")]
        protected override void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
        )
        {
            // Both branches forward the flag unchanged. The try/finally shape matches
            // AutoCursorAlongRelativePositionManagerViewModel, where that class's own cleanup sits
            // in the try.
            if (disposing)
            {

                try
                {
                }
                finally
                {
                    // base.Dispose runs in finally, so it is still reached if code in the try
                    // throws.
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
                    // Passes false, so the base runs its non-disposing path.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
