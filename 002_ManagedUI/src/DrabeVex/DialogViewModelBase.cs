/*
 * Gives a dialog view model four replaceable command slots (OK, Apply, Cancel and Help) on top of
 * ViewModelBase4. Each slot is written only through a private setter. That setter registers a
 * clearing callback with the base class, swaps the field, raises PropertyChanged and then disposes
 * the replaced command if it is IDisposable. When the base class is disposed it calls those
 * callbacks with null, so each setter runs once more and disposes whichever command it still
 * holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex
{
    namespace Interop
    {
        public class DialogViewModelBase : ManagedUI.Interop.ViewModelBase4, System.IDisposable
        {
            /// <summary>
            /// Backing fields start as null, and the getters hand them out as they are, so a bound
            /// view sees null commands until a setter runs.
            /// </summary>
            private System.Windows.Input.ICommand m_OKCommand;
            private System.Windows.Input.ICommand m_ApplyCommand;
            private System.Windows.Input.ICommand m_CancelCommand;
            private System.Windows.Input.ICommand m_HelpCommand;

            [System.ComponentModel.DisplayName("OK"), System.ComponentModel.Browsable(false)]
            public System.Windows.Input.ICommand OKCommand
            {
                get { return m_OKCommand; }

                private set
                {
                    // Only a non-null assignment registers a callback, so clearing a slot never
                    // adds one. A repeat still adds one: assigning command A and then command B
                    // leaves two callbacks. At disposal the first sets null and disposes B, and
                    // the second finds null already stored and does nothing.
                    if (value != null)
                        this.RegisterCommandDestroyer((p0) => { OKCommand = null; });
                    System.Windows.Input.ICommand commandToDispose = m_OKCommand;
                    // Assigning the instance already held is skipped entirely (no event, no
                    // disposal), so the live command is not disposed by a redundant set.
                    if (!(ReferenceEquals(commandToDispose, value)))
                    {
                        m_OKCommand = value;
                        // Raised after the field changes and before the old command is disposed,
                        // so handlers reading OKCommand see the new value.
                        this.RaisePropertyChanged("OKCommand");
                        // Commands that do not implement IDisposable are simply dropped.
                        System.IDisposable disposable = commandToDispose as System.IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
            }
            [System.ComponentModel.DisplayName("Apply"), System.ComponentModel.Browsable(false)]
            public System.Windows.Input.ICommand ApplyCommand
            {
                get { return m_ApplyCommand; }

                private set
                {
                    if (value != null)
                        this.RegisterCommandDestroyer((p0) => { ApplyCommand = null; });
                    System.Windows.Input.ICommand commandToDispose = m_ApplyCommand;
                    if (!(ReferenceEquals(commandToDispose, value)))
                    {
                        m_ApplyCommand = value;
                        this.RaisePropertyChanged("ApplyCommand");
                        System.IDisposable disposable = commandToDispose as System.IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
            }
            [System.ComponentModel.DisplayName("Cancel"), System.ComponentModel.Browsable(false)]
            public System.Windows.Input.ICommand CancelCommand
            {
                get { return m_CancelCommand; }

                private set
                {
                    if (value != null)
                        this.RegisterCommandDestroyer((p0) => { CancelCommand = null; });
                    System.Windows.Input.ICommand commandToDispose = m_CancelCommand;
                    if (!(ReferenceEquals(commandToDispose, value)))
                    {
                        m_CancelCommand = value;
                        this.RaisePropertyChanged("CancelCommand");
                        System.IDisposable disposable = commandToDispose as System.IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
            }
            [System.ComponentModel.DisplayName("Help"), System.ComponentModel.Browsable(false)]
            public System.Windows.Input.ICommand HelpCommand
            {
                get { return m_HelpCommand; }

                private set
                {
                    if (value != null)
                        this.RegisterCommandDestroyer((p0) => { HelpCommand = null; });
                    System.Windows.Input.ICommand commandToDispose = m_HelpCommand;
                    if (!(ReferenceEquals(commandToDispose, value)))
                    {
                        m_HelpCommand = value;
                        this.RaisePropertyChanged("HelpCommand");
                        System.IDisposable disposable = commandToDispose as System.IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
            }
            
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // Both branches pass the flag through unchanged; every slot here is released by
                // the callbacks the base invokes.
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
}
