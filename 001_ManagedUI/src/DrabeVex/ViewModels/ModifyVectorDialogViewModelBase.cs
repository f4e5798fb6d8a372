/*
 * Adds the dialog command properties OK, Apply, Cancel and Help on top of
 * VectorModelViewModelBase, and gives each one a teardown method. Each teardown runs the same
 * steps in order: set the inherited m_InPropertyDestroyer flag, detach the backing field, raise
 * PropertyChanged through the base class, then dispose the old command if it implements
 * IDisposable. Dispose(bool) marks this level as disposed and then always calls into the base
 * class. The base class runs the registered destroyers and releases the native observer and model
 * handles.
 */
using ManagedUI.Interop;
using System;

namespace DrabeVex.ViewModels
{
    public class ModifyVectorDialogViewModelBase : VectorModelViewModelBase, IDisposable
    {
        /// <summary>
        /// Private to this level. VectorModelViewModelBase keeps its own m_IsDisposed, so setting
        /// this one leaves the base's flag untouched.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing field for OKCommand. DestroyOKCommandProperty clears it and disposes its old
        /// value when that value is disposable.
        /// </summary>
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_ApplyCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// The getter returns the backing field and does no other work. Browsable(false) hides the
        /// command from property grids; bindings can still reach it by name.
        /// </summary>
        [System.ComponentModel.DisplayName("OKCommand")]
        [System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// Matches System.Action, the delegate type that RegisterPropertyDestroyer accepts. The
        /// field is nulled before the notification, so a handler that re-reads OKCommand gets null.
        /// The old command is disposed only after subscribers have been told. If the field is
        /// already null, the event still fires and nothing is disposed.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Inherited flag. Here it is only ever set to true, just before the notification goes
            // out.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            global::System.IDisposable value0;
            // ICommand does not extend IDisposable. A command without Dispose is simply dropped.
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            // Keeps this instance reachable until the teardown has finished, so the collector
            // cannot treat it as dead partway through.
            global::System.GC.KeepAlive(this);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("ApplyCommand")]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Same steps as DestroyOKCommandProperty, applied to the Apply command.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            global::System.IDisposable value0;
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Same steps again, for the Cancel command and its CancelCommand notification.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            global::System.IDisposable value0;
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Same steps for the Help command: detach, notify, then dispose if the command is
        /// disposable.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            global::System.IDisposable value0;
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// When value0 is true, this level is marked disposed and base.Dispose(true) runs from the
        /// finally block, so the base teardown is reached whatever the try body does. A repeated
        /// call skips the flag but still reaches the base. When value0 is false, there is nothing
        /// to do here and false is passed on. MarshalAs U1 fixes the bool at one byte for interop.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value0)
        {
            if (value0)
            {
                try
                {
                    if ((!this.m_IsDisposed))
                    {
                        this.m_IsDisposed = true;
                    }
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
