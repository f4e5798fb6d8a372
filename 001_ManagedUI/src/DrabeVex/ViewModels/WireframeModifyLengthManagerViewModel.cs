/*
 * Builds the view model for a wireframe length-modification dialog on top of
 * LengthModelViewModelBase, which wraps the native IWireframeModifyLengthManager.
 * ModifyLengthDialogViewModelBase adds the OK, Apply, Cancel and Help command properties, each
 * with its own teardown. WireframeModifyLengthManagerViewModel adds a result method, an IsBreaking
 * flag and a Distance value. CreateResultBy keeps no managed copy: it reads and writes the native
 * model's integer field through RawNativeModel. OnEnumCreateResultByCommand turns a string into a
 * ResultMethod and routes it through that property.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
    #region リアル・ビューモデルのクラス定義 ---------------------------------

    /// <summary>
    /// Dialog command layer for length editing. Derived view models inherit the four commands and
    /// RawNativeModel from here.
    /// </summary>
    public class ModifyLengthDialogViewModelBase : LengthModelViewModelBase, IDisposable
    {
        /// <summary>
        /// Private to this level. The manager class below declares its own m_IsDisposed.
        /// </summary>
        private bool m_IsDisposed;
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_ApplyCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// Returns the stored OK command, or null once DestroyOKCommandProperty has run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        /// <summary>
        /// The order of steps matters. The field is nulled first, so a handler reading OKCommand
        /// sees null. The notification goes out next. Only then is the old command disposed, so no
        /// subscriber is told about a command that is already disposed. A command that does not
        /// implement IDisposable is just released.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Inherited marker, set before every property notification made during teardown.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            global::System.IDisposable value0;
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            // Keeps this object reachable until the teardown completes.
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
        /// Apply version of the same detach, notify and dispose sequence.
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
        /// Cancel version. It raises "CancelCommand" after nulling the field.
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

        [System.ComponentModel.DisplayName("HelpCommand")]
        [System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Help version. A second call raises the event again but finds nothing to dispose.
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
        /// When value0 is true, this level's flag is set and base.Dispose(true) runs from the
        /// finally block, so LengthModelViewModelBase's cleanup is always reached. When value0 is
        /// false, only the base is called.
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

    public partial class WireframeModifyLengthManagerViewModel : ModifyLengthDialogViewModelBase
    {
        /// <summary>
        /// The manager's own disposed flag, distinct from the one in
        /// ModifyLengthDialogViewModelBase.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing field for the command that changes CreateResultBy from a string parameter.
        /// </summary>
        private global::System.Windows.Input.ICommand m_EnumCreateResultByCommand;
        /// <summary>
        /// Owned editable sub-view models. DestroyIsBreakingProperty and DestroyDistanceProperty
        /// dispose them.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_IsBreaking;
        private ManagedUI.Interop.EditableDoubleViewModel m_Distance;

        /// <summary>
        /// Every access goes to the native model, so the value always reflects the current native
        /// state and nothing is cached here.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                // The int is cast without a range check. A native 1 reads as Shorten, while a
                // native 2 comes back as an unnamed ResultMethod value.
                return (ResultMethod)this.RawNativeModel->CreateResultBy;
            }
            set
            {
                // Writes straight to the native field, then raises PropertyChanged on every set,
                // even when the value is unchanged.
                this.RawNativeModel->CreateResultBy = (int)value;
                this.RaisePropertyChanged("CreateResultBy");
            }
        }

        #region 結果の生成方法
        /// <summary>
        /// The numeric values must match the integers the native CreateResultBy field uses, because
        /// the property converts with plain casts in both directions.
        /// </summary>
        public enum ResultMethod
        {
            Lengthen = 0,
            Shorten = 1,
        };
        #endregion

        /// <summary>
        /// Carries no Browsable(false), unlike the dialog commands, so property browsers still list
        /// it.
        /// </summary>
        [System.ComponentModel.DisplayName("EnumCreateResultByCommand")]
        public global::System.Windows.Input.ICommand EnumCreateResultByCommand
        {
            get
            {
                return this.m_EnumCreateResultByCommand;
            }
        }

        /// <summary>
        /// Same detach, notify and dispose sequence as the command teardowns, applied to
        /// EnumCreateResultByCommand.
        /// </summary>
        private void DestroyEnumCreateResultByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand value1;
            value1 = this.m_EnumCreateResultByCommand;
            this.m_EnumCreateResultByCommand = null;
            this.RaisePropertyChanged("EnumCreateResultByCommand");
            global::System.IDisposable value0;
            value0 = value1 as global::System.IDisposable;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Turns a string into a result method. For example, "Shorten" parses to
        /// ResultMethod.Shorten (1), and assigning it through CreateResultBy writes 1 to the native
        /// model and raises PropertyChanged. Enum.Parse is case-sensitive and also accepts numeric
        /// strings such as "0". An unknown name throws ArgumentException and null throws
        /// ArgumentNullException; either way the native value is left as it was.
        /// </summary>
        private void OnEnumCreateResultByCommand(
            string value
        )
        {
            // ResultMethod.Lengthen.GetType() is simply typeof(ResultMethod); which member is used
            // to get the type does not matter.
            this.CreateResultBy = (ResultMethod)Enum.Parse(ResultMethod.Lengthen.GetType(), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Releases IsBreaking. Dispose is called directly on the EditableBoolViewModel after the
        /// "IsBreaking" notification.
        /// </summary>
        private void DestroyIsBreakingProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value1;
            value1 = this.m_IsBreaking;
            this.m_IsBreaking = null;
            this.RaisePropertyChanged("IsBreaking");
            ManagedUI.Interop.EditableBoolViewModel value0;
            value0 = value1;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Releases Distance in the same order: clear the field, raise "Distance", then dispose the
        /// EditableDoubleViewModel if one was held.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel value1;
            value1 = this.m_Distance;
            this.m_Distance = null;
            this.RaisePropertyChanged("Distance");
            ManagedUI.Interop.EditableDoubleViewModel value0;
            value0 = value1;
            if ((value0 != null))
            {
                value0.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
    }

    #endregion
    
    #region Dispose Function --------------------------------------------------
    public partial class WireframeModifyLengthManagerViewModel : ModifyLengthDialogViewModelBase
    {
        /// <summary>
        /// Entry point of the dispose chain for the manager. The manager level is marked first,
        /// then ModifyLengthDialogViewModelBase and LengthModelViewModelBase run in turn.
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
