namespace DrabeVex.Interop
{
    /// <summary>
    /// Contains a set of data with which to manage the wireframe join manager operation.
    /// </summary>
    public class WireframeJoinManagerViewModel : WireframeDialogCommandsBase
    {

        /// <summary>
        /// Initializes a new instance over the native join manager: binds the gap filling mode to
        /// its FillGaps field and creates the command that calls its Reselect.
        /// </summary>
        public unsafe WireframeJoinManagerViewModel(global::IWireframeJoinManager* nativeModel) : base(nativeModel)
        {
            FillGaps = new ManagedUI.Interop.EditableBoolViewModel(&nativeModel->FillGaps);
            ReselectCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Reselect());
        }

        /// <summary>
        /// Set once on the first disposing call and never cleared; the shown code never reads it,
        /// so it does not stop base.Dispose from running again.
        /// </summary>
        private bool m_IsDisposed = false;


        private ManagedUI.Interop.EditableBoolViewModel m_FillGaps;

        /// <summary>
        /// Gets the gap filling mode.
        /// </summary>
        /// <value>
        /// The gap filling mode.
        /// </value>
        public ManagedUI.Interop.EditableBoolViewModel FillGaps
        {
            get
            {
                return m_FillGaps;
            }

            private set
            {
                // A null value skips registration, so the destroyer's own call with null never
                // registers yet another destroyer.
                if (!(value is null))
                {
                    // Registers a callback that Cleanup in the base class calls with null, which
                    // clears this property and disposes the current value. A new registration is
                    // added for every non-null value set.
                    RegisterBoolPropertyDestroyer((ManagedUI.Interop.EditableBoolViewModel setter) => FillGaps = setter);
                }

                var oldValue = m_FillGaps;
                // Reference comparison: setting the same instance again raises no change
                // notification and does not dispose it.
                if (oldValue != value)
                {
                    m_FillGaps = value;
                    // Subscribers are notified before the old value is disposed, so a handler can
                    // still read the old value while it unbinds.
                    RaisePropertyChanged("FillGaps");

                    (oldValue as System.IDisposable)?.Dispose();
                }

                // Keeps this object reachable until the setter has finished.
                System.GC.KeepAlive(this);
            }
        }

        private System.Windows.Input.ICommand m_ReselectCommand;

        /// <summary>
        /// Gets the command to reselect the face or faces.
        /// </summary>
        [System.ComponentModel.DisplayName("Reselect")]
        public System.Windows.Input.ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }

            private set
            {
                // Passing null clears the command without registering another destroyer.
                if (!(value is null))
                {
                    // Combines this setter into the base class's multicast command destroyer. Each
                    // non-null assignment adds one more entry, so Cleanup may run this setter
                    // several times. Only the first run after a value has been set causes a
                    // change.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand setter) => ReselectCommand = setter);
                }

                var oldValue = m_ReselectCommand;
                // The old command is disposed only when it implements IDisposable and is replaced
                // by a different instance.
                if (oldValue != value)
                {
                    m_ReselectCommand = value;
                    RaisePropertyChanged("ReselectCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }

                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
        )
        {
            // On an explicit Dispose call this class has nothing of its own to release. It only
            // marks itself disposed, and base.Dispose still runs even if that step throws.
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                // The empty try with a finally runs base.Dispose in a finally block on the
                // finalizer path as well.
                try { }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
