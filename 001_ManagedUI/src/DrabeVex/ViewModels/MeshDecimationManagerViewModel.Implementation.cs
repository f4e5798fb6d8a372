using ManagedUI.Interop;
using System;
using System.Runtime.InteropServices;
namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel : DialogViewModel
    {
        #region Life Cycle Management

        /// <summary>
        /// Flag to indicate if Dispose() has been called
        /// </summary>
        private Boolean m_IsDisposed;

        /// <summary>
        /// Called to cleanup unmanaged resources
        /// </summary>
        /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean isDisposing)
        {
            // Only the disposing path touches managed state; the finalizer path must not, because
            // other objects may already be finalized.
            if (isDisposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        // Set before the base runs so a repeated Dispose call skips this level's
                        // work.
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally so the base always releases native handles even if this level
                    // throws.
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
                    // Finalizer path still lets the base run its own finalization.
                    base.Dispose(false);
                }
            }
        }

        #endregion // Life Cycle Management
    }
}
