/*
 * Exposes four dialog buttons (OK, Apply, Cancel and Help) as bindable commands over a native mesh
 * fill-holes manager pointer held by the base class. The constructor wraps each native call in an
 * ActionCommand and stores it through a private setter. Each setter registers a callback with the
 * base, so that teardown can assign null to the property, which raises PropertyChanged and
 * disposes the replaced command if it is disposable. Disposal forwards to the base, which runs
 * those callbacks before it releases the native handles.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.Interop
{
    public class DialogViewModel7: NativeModelViewModelBase5, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The lambdas read RawNativeModel when a command runs rather than capturing the pointer
        /// here, so each execution goes through whatever pointer the base handle holds at that
        /// moment. Each of the four assignments below is non-null, so each one adds one setter to
        /// the base's command destroyer.
        /// </summary>
        public unsafe DialogViewModel7(IMeshFillHolesManager* nativeModel) : base(nativeModel)
        {
            this.OKCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->OK());
            this.ApplyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Apply());
            this.CancelCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Cancel());
            this.HelpCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Help());
        }

        private void InitCommands()
        {
        }

        private void Init()
        {
        }

        [DisplayName("OK")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }

            private set
            {
                // Only non-null values register a destroyer, so the teardown call, which passes
                // null, does not register again. Every non-null assignment adds one more entry to
                // the combined delegate. A property set twice therefore has its setter run twice
                // at teardown, and the second run finds the field already null and changes
                // nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                ICommand okCommand = m_OKCommand;
                // This is a reference comparison. Assigning the instance already stored raises no
                // event and disposes nothing, so the property never ends up holding a command it
                // has just disposed.
                if (okCommand != value)
                {
                    ICommand v_ = okCommand;
                    m_OKCommand = value;
                    // The event fires after the field holds the new value but before the old
                    // command is disposed, so bindings move to the new command while the old one
                    // is still intact.
                    RaisePropertyChanged("OKCommand");
                    // A command that does not implement IDisposable is simply dropped.
                    IDisposable disposable = (v_ as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this object reachable until the setter has finished, including the event
                // raise and the disposal above.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Apply")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }

            // Follows the same register, compare, raise and dispose sequence as OKCommand, for the
            // Apply button.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }
                ICommand applyCommand = m_ApplyCommand;
                if (applyCommand != value)
                {
                    ICommand v_ = applyCommand;
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    IDisposable disposable = (v_ as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }

            // Follows the same sequence for Cancel; at teardown the base invokes this setter with
            // null along with the others.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                ICommand cancelCommand = m_CancelCommand;
                if (cancelCommand != value)
                {
                    ICommand v_ = cancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    IDisposable disposable = (v_ as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Help")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }

            // Follows the same sequence for Help; this is the last of the four setters registered
            // by the constructor, so it runs last at teardown.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                ICommand helpCommand = m_HelpCommand;
                if (helpCommand != value)
                {
                    ICommand v_ = helpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable disposable = (v_ as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Both branches run an empty try and forward the flag to the base in finally. All command
        /// and native cleanup happens in the base chain, and there only the disposing path does any
        /// work.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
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
    }
}
