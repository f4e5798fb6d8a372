/*
 * Wraps a native relative-position manager for data binding, adding a reselect-position command
 * and an editable length to the OK, Apply, Cancel and Help commands that DialogCommandsBase2
 * supplies. The constructor passes the native pointer up the base chain first, so RawNativeModel
 * is ready before the command is built. It also wraps the address of the native Length field in an
 * EditableDoubleViewModel. Each property setter registers a reassigning lambda with the base,
 * raises PropertyChanged on a real change and disposes the replaced value when it is IDisposable.
 */
namespace DrabeVex.Interop
{
    /// <summary>
    /// Contains a set of data with which to manage the position selection along a relative distance.
    /// </summary>
    public class AutoCursorAlongRelativePositionManagerViewModel : DialogCommandsBase2
    {

        /// <summary>
        /// Becomes true on the first Dispose(true) call and stays true after that.
        /// </summary>
        private bool m_IsDisposed = false;


        private System.Windows.Input.ICommand m_ReselectPositionCommand;


        private ManagedUI.Interop.EditableDoubleViewModel m_Length;

        public unsafe AutoCursorAlongRelativePositionManagerViewModel(IAutoCursorAlongRelativePositionManager* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel each time the command runs, not once here, so
            // execution always goes through the base's current native handle.
            ReselectPositionCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->ReselectPosition());
            // Passes the address of the Length field inside the native object, not a copy of its
            // value, so that object must stay alive while Length is in use.
            Length = new ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Length);
        }

        /// <summary>
        /// Gets the command to reselect the position.
        /// </summary>
        [System.ComponentModel.DisplayName("ReselectPosition")]
        public System.Windows.Input.ICommand ReselectPositionCommand
        {
            get
            {
                return m_ReselectPositionCommand;
            }

            private set
            {
                // Only a non-null value registers the setter, so a reset to null through the
                // registered lambda adds no new registration; each non-null assignment adds one
                // more.
                if (!(value is null))
                {
                    RegisterCommandDestroyer((System.Windows.Input.ICommand setter) => ReselectPositionCommand = setter);
                }

                var oldValue = m_ReselectPositionCommand;
                // Reference comparison: assigning the same instance again raises no event and
                // disposes nothing.
                if (oldValue != value)
                {
                    m_ReselectPositionCommand = value;
                    RaisePropertyChanged("ReselectPositionCommand");

                    (oldValue as System.IDisposable)?.Dispose();
                }

                // Keeps this instance reachable until the setter has finished.
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Length
        {
            get
            {
                return m_Length;
            }

            private set
            {
                if (!(value is null))
                {
                    RegisterDoublePropertyDestroyer((ManagedUI.Interop.EditableDoubleViewModel setter) => Length = setter);
                }

                var oldValue = m_Length;
                if (oldValue != value)
                {
                    m_Length = value;
                    RaisePropertyChanged("Length");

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
            if (disposing)
            {
                try
                {

                    // A repeated Dispose(true) leaves the flag as it is, but base.Dispose still
                    // runs each time.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Sits in finally so the base releases its part even if the block above
                    // throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                try { }
                finally
                {
                    // The false path has no state of its own to release and only forwards the flag
                    // to the base.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
