/*
 * Exposes the OK, Apply, Cancel and Help dialog commands as bindable properties on a view model
 * built over DeviationBackedViewModel. Each private setter goes through ReplaceCommand, which
 * registers that setter with the base class, swaps the field, raises PropertyChanged and then
 * disposes the replaced command. When the base releases its bindings it calls every registered
 * setter with null, which runs the same path and disposes the current commands.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace DrabeVex.Interop {
    public class DeviationDialogCommandsViewModel : DeviationBackedViewModel, IDisposable {
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        /// <summary>
        /// Registration happens on every non-null assignment, so one setter can sit in the base
        /// delegate several times. That does no harm: after the first null call has cleared the
        /// field, later null calls find field equal to value and do nothing.
        /// </summary>
        private void ReplaceCommand(ref ICommand field, ICommand value, Action<ICommand> setter, string propertyName) {
            if (value != null) { this.RegisterCommandDestroyer(setter); }
            if (field != value) {
                IDisposable oldCommand = field as IDisposable;
                field = value;
                this.RaisePropertyChanged(propertyName);
                // Disposal comes after the notification, so bound controls have already moved to
                // the new value; a command that is not IDisposable is simply dropped.
                oldCommand?.Dispose();
            }
        }

        [DisplayName("OK")]
        [Browsable(false)]
        public ICommand OKCommand {
            get => this.m_OKCommand;
            private set { this.ReplaceCommand(ref this.m_OKCommand, value, (command) => this.OKCommand = command, "OKCommand");
                GC.KeepAlive(this); }
        }
        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand {
            get => this.m_ApplyCommand;
            private set { this.ReplaceCommand(ref this.m_ApplyCommand, value, (command) => this.ApplyCommand = command, "ApplyCommand");
                GC.KeepAlive(this); }
        }
        [DisplayName("Cancel")]
        [Browsable(false)]
        public ICommand CancelCommand {
            get => this.m_CancelCommand;
            private set { this.ReplaceCommand(ref this.m_CancelCommand, value, (command) => this.CancelCommand = command, "CancelCommand");
                GC.KeepAlive(this); }
        }
        [DisplayName("Help")]
        [Browsable(false)]
        public ICommand HelpCommand {
            get => this.m_HelpCommand;
            private set { this.ReplaceCommand(ref this.m_HelpCommand, value, (command) => this.HelpCommand = command, "HelpCommand");
                GC.KeepAlive(this); }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Bindings, the observer handle and the native handle are all released by
            // DeviationBackedViewModel.Dispose.
            base.Dispose(disposing);
        }
    }
}
