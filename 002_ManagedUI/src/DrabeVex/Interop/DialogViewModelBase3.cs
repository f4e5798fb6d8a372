/*
 * Adds OK, Apply, Cancel and Help command properties on top of ViewModelBase6 and passes disposal
 * straight through to it. Each command setter registers a callback with the base. When the base
 * tears down its members, it calls every callback with null, and the setter then raises
 * PropertyChanged and disposes the command it replaced. Dispose(bool) holds no state of its own
 * and forwards the same flag to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex.Interop
{
    public class DialogViewModelBase3 : ManagedUI.Interop.ViewModelBase6, System.IDisposable
    {
        private System.Windows.Input.ICommand m_OKCommand = null;

        /// <summary>
        /// Browsable(false) keeps component-model property browsers from listing the command;
        /// DisplayName is the label they would show.
        /// </summary>
        [DisplayName("OK")]
        [Browsable(false)]
        public System.Windows.Input.ICommand OKCommand
        {
            get => m_OKCommand;
            private set
            {
                // Registration comes before the equality check, so every non-null assignment, even
                // of the same command, adds another callback to the base's multicast delegate. At
                // teardown the first call clears the field and disposes the command, and later
                // calls find null and stop at the check below.
                if (value != null)
                    RegisterCommandDestroyer((l1) => { OKCommand = l1; });
                // This is a reference comparison: reassigning the current command raises nothing
                // and disposes nothing, so a redundant set never tears down the live command.
                if (m_OKCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_OKCommand;
                    m_OKCommand = value;
                    // Listeners hear of the new value, or of null at teardown, before the replaced
                    // command is disposed.
                    RaisePropertyChanged(nameof(OKCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        private System.Windows.Input.ICommand m_ApplyCommand = null;

        [DisplayName("Apply")]
        [Browsable(false)]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get => m_ApplyCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { ApplyCommand = l1; });
                if (m_ApplyCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_ApplyCommand;
                    m_ApplyCommand = value;
                    RaisePropertyChanged(nameof(ApplyCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        private System.Windows.Input.ICommand m_CancelCommand = null;

        [DisplayName("Cancel")]
        [Browsable(false)]
        public System.Windows.Input.ICommand CancelCommand
        {
            get => m_CancelCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { CancelCommand = l1; });
                if (m_CancelCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_CancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged(nameof(CancelCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        private System.Windows.Input.ICommand m_HelpCommand = null;

        [DisplayName("Help")]
        [Browsable(false)]
        public System.Windows.Input.ICommand HelpCommand
        {
            get => m_HelpCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { HelpCommand = l1; });
                if (m_HelpCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_HelpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged(nameof(HelpCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches only forward the flag; the base does its cleanup only when disposing
            // is true.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    try { base.Dispose(true); }
                    finally { }
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    try { base.Dispose(false); }
                    finally { }
                }
            }
        }
    }
}
