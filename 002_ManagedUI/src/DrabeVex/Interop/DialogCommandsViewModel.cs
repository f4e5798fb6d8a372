/*
 * Binds the four standard dialog buttons to calls on a native ISurfaceNormalSetManager. The
 * constructor passes the raw pointer to NativeBackedViewModel, which wraps it in a handle. It then
 * builds an ActionCommand for each of OK, Apply, Cancel and Help that calls the matching native
 * method through RawNativeModel. Each assignment goes through ReplaceCommand, which registers the
 * setter with the base class. When the base releases its bindings it calls those setters with
 * null, which disposes each command and notifies bindings.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;
namespace DrabeVex.Interop {
    public class DialogCommandsViewModel : NativeBackedViewModel, IDisposable {
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor runs first, so RawNativeModel can already be read by the time any
        /// of these commands executes.
        /// </summary>
        public unsafe DialogCommandsViewModel(ISurfaceNormalSetManager* nativeModel) : base(nativeModel) {
            // The lambda reads RawNativeModel each time it executes rather than capturing
            // nativeModel, so it always goes through the base handle.
            OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
        }

        private void ReplaceCommand(ref ICommand field, ICommand value, Action<ICommand> setter, string propertyName) {
            if (value != null) { this.RegisterCommandDestroyer(setter); }
            // An equal reference skips both the notification and the disposal, so assigning the
            // same command again only adds another registration.
            if (field != value) {
                IDisposable oldCommand = field as IDisposable;
                field = value;
                this.RaisePropertyChanged(propertyName);
                // The old command is disposed last, after listeners have seen the new value; a
                // replaced command that is not IDisposable is just released.
                oldCommand?.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand {
            get => this.m_OKCommand;
            private set { this.ReplaceCommand(ref this.m_OKCommand, value, (command) => this.OKCommand = command, "OKCommand");
                GC.KeepAlive(this); }
        }
        [DisplayName("Apply")]
        [Browsable(false)]
        public ICommand ApplyCommand {
            get => this.m_ApplyCommand;
            private set { this.ReplaceCommand(ref this.m_ApplyCommand, value, (command) => this.ApplyCommand = command, "ApplyCommand");
                GC.KeepAlive(this); }
        }
        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand {
            get => this.m_CancelCommand;
            private set { this.ReplaceCommand(ref this.m_CancelCommand, value, (command) => this.CancelCommand = command, "CancelCommand");
                GC.KeepAlive(this); }
        }
        [Browsable(false)]
        [DisplayName("Help")]
        public ICommand HelpCommand {
            get => this.m_HelpCommand;
            private set { this.ReplaceCommand(ref this.m_HelpCommand, value, (command) => this.HelpCommand = command, "HelpCommand");
                GC.KeepAlive(this); }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
