/*
 * Wraps the native selection-type field of the decimation model in a nested view model, built in
 * the Implementation part from the address of SelectionTypeAs. The assign command, the value and
 * the collection logic come from EditableEnumViewModel, so this type adds only its dispose
 * override.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.InteropServices;

namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel
    {
        /// <summary>
        /// EditableSelectionTypeViewModel
        /// </summary>
        public class EditableSelectionTypeViewModel :
            global::ManagedUI.Interop.EditableEnumViewModel
        {
            #region Dispose

            /// <summary>
            /// Flag to indicate if Dispose() has been called
            /// </summary>
            private Boolean m_IsDisposed;

            /// <summary>
            /// The pointer goes to EditableEnumViewModel, whose constructor creates and registers
            /// the assign-value command.
            /// </summary>
            public unsafe EditableSelectionTypeViewModel(global::IMeshDecimationManager.IEditableSelectionType* nativeModel) : base(nativeModel)
            {
            }

            /// <summary>
            /// Called to cleanup unmanaged resources
            /// </summary>
            /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
            [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean isDisposing)
            {
                if (isDisposing)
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
                        // Runs on every Dispose(true) call; the flag above does not guard it, so
                        // repeated calls reach the base each time.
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

            #endregion // Dispose
        }
    }
}
