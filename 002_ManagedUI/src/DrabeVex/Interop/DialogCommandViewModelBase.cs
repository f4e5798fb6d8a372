/*
 * Adds the four standard dialog buttons to the native-backed view model. The constructor wraps the
 * native OK, Apply, Cancel and Help calls in commands and stores them through private setters.
 * Each non-null assignment registers that same setter with the base class, so base teardown can
 * later push null through it, which raises PropertyChanged and disposes the old command.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop {
    public class DialogCommandViewModelBase : NativeViewModelBase {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Each lambda reads RawNativeModel when the command runs, not the constructor argument, so
        /// the call goes through whatever pointer the base holder returns at that moment.
        /// </summary>
        public unsafe DialogCommandViewModelBase(IMeshTrimToChainsManager* nativeModel) : base(nativeModel) {
            OKCommand = new ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => RawNativeModel->Help());
        }

        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand {
            get {
                return m_OKCommand;
            }
            // Registration happens only for non-null values, so the teardown call that assigns
            // null does not register again. A repeated registration is harmless, because a second
            // null assignment finds the field already null and returns early.
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                ReplaceCommand(ref m_OKCommand, value, "OKCommand");
            }
        }

        [DisplayName("Apply")]
        [Browsable(false)]
        public ICommand ApplyCommand {
            get {
                return m_ApplyCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }
                ReplaceCommand(ref m_ApplyCommand, value, "ApplyCommand");
            }
        }

        [DisplayName("Cancel")]
        [Browsable(false)]
        public ICommand CancelCommand {
            get {
                return m_CancelCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                ReplaceCommand(ref m_CancelCommand, value, "CancelCommand");
            }
        }

        [DisplayName("Help")]
        [Browsable(false)]
        public ICommand HelpCommand {
            get {
                return m_HelpCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                ReplaceCommand(ref m_HelpCommand, value, "HelpCommand");
            }
        }

        /// <summary>
        /// Swaps the field, raises the change for the given name, then disposes the old command if
        /// it is IDisposable, so listeners see the new value before the old one is torn down.
        /// Example: replacing A with null stores null, raises "OKCommand", then disposes A;
        /// assigning A again while A is stored does nothing.
        /// </summary>
        private void ReplaceCommand(ref ICommand field, ICommand value, string propertyName) {
            ICommand oldCommand = field;
            if(!ReferenceEquals(oldCommand, value)) {
                field = value;
                RaisePropertyChanged(propertyName);
                IDisposable disposable = oldCommand as IDisposable;
                if(disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }
}
