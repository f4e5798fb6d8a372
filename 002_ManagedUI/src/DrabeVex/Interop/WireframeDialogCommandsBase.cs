/*
 * Adds the OK, Apply, Cancel and Help commands to ViewModelBase7 for a dialog over the native
 * wireframe join manager. The base constructor wraps the native pointer in a
 * WireframeJoinManagerNative handle and creates an observer handle. This constructor then builds
 * four commands, and each one fetches RawNativeModel when it executes and calls the matching
 * native method. Every setter registers a reassigning lambda with the base; at Dispose(true) the
 * base's Cleanup calls them all with null, clearing and disposing the commands before the native
 * handles are released.
 */
namespace DrabeVex.Interop
{
    /// <summary>Contains a set of data with which to manage the wireframe join manager operation.</summary>
    public class WireframeDialogCommandsBase : ManagedUI.Interop.ViewModelBase7, System.IDisposable
    {


        /// <summary>
        /// Backing field for OKCommand; only the private setter writes it.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;


        private System.Windows.Input.ICommand m_ApplyCommand;


        private System.Windows.Input.ICommand m_CancelCommand;


        private System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// The base has stored the native handle before this body runs; RawNativeModel returns the
        /// pointer read from that handle's block.
        /// </summary>
        public unsafe WireframeDialogCommandsBase(global::IWireframeJoinManager* nativeModel) : base(nativeModel)
        {
            // Each lambda reads RawNativeModel on every execution rather than capturing the
            // pointer here.
            OKCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Help());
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
                // Skipped for null, so Cleanup's Invoke(null) clears the property without adding a
                // new registration.
                if (!(value is null))
                {
                    // Derived constructors run after this one, so the four lambdas from this class
                    // come first, in the order OK, Apply, Cancel, Help; a single Invoke(null) from
                    // Cleanup runs them in that order and clears all four.
                    RegisterCommandDestroyer(setter => OKCommand = setter);
                }
                var oldValue = m_OKCommand;
                // Reference comparison: the same instance again changes nothing.
                if (oldValue != value)
                {
                    m_OKCommand = value;
                    // Raised before disposal, so bindings let go of the old command first.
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
            // With true, the base runs Cleanup and then disposes the observer handle and the
            // native model handle, each in a nested finally so a failing step does not skip the
            // next one.
            if (disposing)
            {

                try
                {
                }
                finally
                {
                    // In finally so the base's release is reached even if the try block throws.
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
                    // The base's Dispose does nothing when disposing is false, so this path
                    // releases no native memory.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
