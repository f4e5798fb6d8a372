/*
 * Defines two view model layers for a wireframe divide dialog. DialogViewModelBase2 extends
 * WireframeDivideViewModelBase with four read-only command properties, OK, Apply, Cancel and Help,
 * and one teardown method per command. WireframeDivideManagerViewModel derives from it and adds a
 * Trim editable-bool field with its own teardown. Each teardown clears its field, raises
 * PropertyChanged through the inherited RaisePropertyChanged, then disposes the old value.
 * Dispose(bool) chains through every level: the manager's override runs DialogViewModelBase2's,
 * which runs WireframeDivideViewModelBase's.
 */
using ManagedUI.Interop;
using System;

namespace DrabeVex.ViewModels
{
    #region リアル・ビューモデルのクラス定義 ---------------------------------

    /// <summary>
    /// Dialog command layer for the divide view model. It adds commands and their teardown but no
    /// data properties.
    /// </summary>
    public class DialogViewModelBase2 : WireframeDivideViewModelBase, IDisposable
    {
        /// <summary>
        /// Separate from the flags declared by the base and the derived class. Each level tracks
        /// only its own disposal.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// The four command fields are read-only from outside and cleared only by their matching
        /// Destroy method.
        /// </summary>
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_ApplyCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// Returns m_OKCommand as it stands; the value is null once DestroyOKCommandProperty has
        /// run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DisplayName("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// Shaped like System.Action, so it can be passed to a delegate-based registration. The
        /// steps run in this order: flag, detach, notify, dispose. Listeners are told while the old
        /// command is still intact, and a re-read of the property then yields null.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Inherited teardown marker. It is only set here, never cleared.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            global::System.IDisposable value0;
            // Disposal happens only when the command also implements IDisposable; otherwise the
            // reference is just released.
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            // Holds this object alive until the method returns, so it is not finalized while
            // teardown is still running.
            global::System.GC.KeepAlive(this);
        }

        [System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DisplayName("ApplyCommand")]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
        }

        /// <summary>
        /// Apply counterpart of DestroyOKCommandProperty, with an identical order of steps.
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

        [System.ComponentModel.DisplayName("CancelCommand")]
        [System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Cancel counterpart: null the field, raise "CancelCommand", then dispose if possible.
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

        [global::System.ComponentModel.DisplayName("HelpCommand")]
        [System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Help counterpart, following the same detach-notify-dispose order.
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
        /// In the disposing path, this level's flag is set, and base.Dispose(true) sits in the
        /// finally block so the base always runs. In the finalizer path the try block is empty and
        /// only base.Dispose(false) is called.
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

    /// <summary>
    /// Owns the Trim value as an EditableBoolViewModel and inherits the dialog commands from
    /// DialogViewModelBase2.
    /// </summary>
    public class WireframeDivideManagerViewModel : DialogViewModelBase2
    {
        /// <summary>
        /// Third private m_IsDisposed in this hierarchy. Each one is visible only to its own class.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Owned sub-view model for Trim. DestroyTrimProperty disposes it.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_Trim;

        /// <summary>
        /// Unlike the command teardowns, no IDisposable cast is needed here. EditableBoolViewModel
        /// exposes Dispose directly, so only the null check guards the call. If the method runs
        /// twice, the second run raises "Trim" again and disposes nothing.
        /// </summary>
        private void DestroyTrimProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value1;
            value1 = this.m_Trim;
            this.m_Trim = null;
            this.RaisePropertyChanged("Trim");
            ManagedUI.Interop.EditableBoolViewModel value0;
            value0 = value1;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            // Keeps the instance reachable through the end of teardown.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The outermost Dispose in this chain. It marks the manager level as disposed, then passes
        /// the same flag to DialogViewModelBase2, which passes it on to
        /// WireframeDivideViewModelBase.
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

    #endregion
}
