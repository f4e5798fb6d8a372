/*
 * Gives command dialogs four bindable button commands (OK, Apply, Cancel, Help) on top of
 * ViewModelBase5. Each command property has a private setter that follows one pattern. A non-null
 * assignment registers a lambda with the base class. The field is swapped only when the reference
 * differs, listeners are notified, and the replaced command is disposed if it implements
 * IDisposable. When the base class releases its resources, it calls the registered lambdas with
 * null. That runs each setter again, so the current commands are cleared and disposed.
 */
namespace DrabeVex.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;
    using ManagedUI.Interop;

    public class CommandDialogViewModel2 : ViewModelBase5, IDisposable
    {
        /// <summary>
        /// Each field starts null and is written only by its property's private setter, so the
        /// property owns whatever command it holds.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// DisplayName supplies the label a property browser would show, and Browsable(false) hides
        /// the command from such browsers; binding by property path is not affected by either
        /// attribute.
        /// </summary>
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
                if (value != null)
                {
                    // Registration happens on every non-null assignment, so assigning two commands
                    // in turn adds this lambda twice; at teardown the first call clears and
                    // disposes the command, and the second finds the field already null and does
                    // nothing.
                    RegisterCommandDestroyer(new Action<ICommand>(command => OKCommand = command));
                }
                ICommand spOldObject = m_OKCommand;
                // Reference comparison: reassigning the instance already stored neither notifies
                // nor disposes it, so a command still in use is not torn down by a redundant set.
                if (spOldObject != value)
                {
                    m_OKCommand = value;
                    // Listeners are told about the new command before the old one is disposed, so
                    // by then the property already returns the replacement.
                    RaisePropertyChanged("OKCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => ApplyCommand = command));
                }
                ICommand spOldObject = m_ApplyCommand;
                if (spOldObject != value)
                {
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("Cancel")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => CancelCommand = command));
                }
                ICommand spOldObject = m_CancelCommand;
                if (spOldObject != value)
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [Browsable(false)]
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => HelpCommand = command));
                }
                ICommand spOldObject = m_HelpCommand;
                if (spOldObject != value)
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to the base in both branches; the base is what clears the registered commands
        /// and releases the native handles.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
