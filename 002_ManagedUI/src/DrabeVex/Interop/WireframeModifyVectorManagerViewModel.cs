/*
 * Extends the vector command dialog view model with a LineDirection child, an editable view model
 * over the LineDirection member of the native vector modify manager. The constructor builds that
 * child. The LineDirection setter follows the same pattern as the command properties: it registers
 * a destroyer for non-null values, swaps the field, raises PropertyChanged, then disposes the
 * replaced child. Dispose records its first disposing call and always passes on to the base.
 */
namespace DrabeVex.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using global::ManagedUI.Interop;

    public unsafe class WireframeModifyVectorManagerViewModel : VectorCommandDialogViewModel
    {
        bool m_IsDisposed;
        EditableLineDirectionMethodViewModel m_LineDirection;

        public WireframeModifyVectorManagerViewModel(IWireframeModifyVectorManager* nativeModel) : base(nativeModel)
        {
            // The child receives the address of the LineDirection field inside the native manager,
            // not a copy, so it stays tied to that manager's storage.
            LineDirection = new EditableLineDirectionMethodViewModel(&nativeModel->LineDirection);
        }

        public EditableLineDirectionMethodViewModel LineDirection
        {
            get
            {
                return m_LineDirection;
            }

            private set
            {
                if (value != null)
                    RegisterLineDirectionDestroyer(x => LineDirection = x);
                var oldValue = m_LineDirection;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_LineDirection = value;
                    // Disposing a replaced child runs its Dispose chain down to
                    // NativeViewModelBase3, which releases its commands and disposes its native
                    // pointer wrappers.
                    RaisePropertyChanged("LineDirection");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag only marks the first call; base.Dispose(true) still runs in finally
                    // on every call.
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
        }

        public class EditableLineDirectionMethodViewModel : global::ManagedUI.Interop.AssignValueViewModel
        {
            bool m_IsDisposed;

            public EditableLineDirectionMethodViewModel(IWireframeModifyVectorManager.IEditableLineDirectionMethod* nativeModel) : base(nativeModel)
            {
            }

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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
            }
        }

        /// <summary>
        /// AssignValueViewModel turns command parameter strings into these values with Enum.Parse,
        /// so "Opposite" and "1" both give Opposite.
        /// </summary>
        public enum LineDirectionMethod : int
        {
            Defined = 0,
            Opposite = 1,
        }
    }
}
