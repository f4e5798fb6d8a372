/*
 * Exposes merge-pattern dialog state to bindings. DefineMergeLevelsBy reads and writes an integer
 * field of the native model reached through RawNativeModel, converting it to and from the
 * MergeLevels enum, and a string handler parses enum names into that property. Command and
 * editable-value objects are held in private fields. Each field has a Destroy-prefixed method that
 * clears it, raises PropertyChanged for it, and then disposes the old object if it is disposable.
 * Disposal marks the instance disposed and then hands on to the base class, on both the managed
 * and the finalizer path.
 */
#pragma warning disable 1591

namespace DrabeVex.ViewModels
{
    using System;
    using System.Windows.Input;
    using System.ComponentModel;
    using ManagedUI.Interop;

    public partial class FileMergePatternManagerViewModel : FileMergePatternDialogViewModel
    {
        /// <summary>
        /// Set only by Dispose(true). It is private to this class, so base classes keep their own
        /// flags and never see this one.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Backs SelectCommand. This class has no setter for it, so the getter returns null until
        /// something assigns the field.
        /// </summary>
        private ICommand m_SelectCommand = null;


        private ICommand m_AlignCommand = null;

        private ICommand m_DynamicCommand = null;

        private ICommand m_MirrorCommand = null;

        private ICommand m_ScaleCommand = null;

        private ICommand m_EnumDefineMergeLevelsByCommand = null;

        /// <summary>
        /// Nothing is cached here. Every get reads the native field again, so a change made on the
        /// native side shows up on the next read, although this getter raises no notification for
        /// it.
        /// </summary>
        public unsafe MergeLevels DefineMergeLevelsBy
        {
            get
            {
                // The native int is cast straight to MergeLevels with no range check, so a stored
                // 7 comes back as the undefined enum value (MergeLevels)7.
                return (MergeLevels)this.RawNativeModel->DefineMergeLevelsBy;
            }
            set
            {
                // The write goes to native memory first and the notification follows. There is no
                // comparison with the old value, so PropertyChanged fires even when the new value
                // equals the old one.
                this.RawNativeModel->DefineMergeLevelsBy = (int)value;
                this.RaisePropertyChanged("DefineMergeLevelsBy");
            }
        }

        /// <summary>
        /// These underlying values 0, 1 and 2 are exactly what crosses to the native int, so
        /// reordering or renumbering the members changes what native code receives.
        /// </summary>
        public enum MergeLevels
        {
            ActiveLevel = 0,
            MergedFileLevels = 1,

            OffsetBy = 2,
        }

        [DisplayName("SelectCommand")]
        public ICommand SelectCommand
        {
            get
            {
                return m_SelectCommand;
            }
        }

        /// <summary>
        /// Order matters here. The field is nulled before the notification, so a listener that
        /// reads SelectCommand during the event gets null. The old command is disposed only after
        /// the notification has run, so no listener sees a disposed object through the property.
        /// </summary>
        private void DestroySelectCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            // The old reference is captured before the field is cleared so it can still be
            // disposed afterwards. With as IDisposable, a command that is not disposable is simply
            // released, and a null one is skipped by ?.
            System.Windows.Input.ICommand value = this.m_SelectCommand;
            this.m_SelectCommand = null;
            this.RaisePropertyChanged("SelectCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }


        [DisplayName("AlignCommand")]
        public ICommand AlignCommand
        {
            get
            {
                return m_AlignCommand;
            }
        }

        /// <summary>
        /// Follows the same clear, notify and dispose sequence as DestroySelectCommandProperty,
        /// here for AlignCommand.
        /// </summary>
        private void DestroyAlignCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_AlignCommand;
            this.m_AlignCommand = null;
            this.RaisePropertyChanged("AlignCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("DynamicCommand")]
        public ICommand DynamicCommand
        {
            get
            {
                return m_DynamicCommand;
            }
        }

        /// <summary>
        /// Follows the same sequence for DynamicCommand; m_InPropertyDestroyer is set true first
        /// and is not reset here.
        /// </summary>
        private void DestroyDynamicCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_DynamicCommand;
            this.m_DynamicCommand = null;
            this.RaisePropertyChanged("DynamicCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("MirrorCommand")]
        public ICommand MirrorCommand
        {
            get
            {
                return m_MirrorCommand;
            }
        }

        private void DestroyMirrorCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_MirrorCommand;
            this.m_MirrorCommand = null;
            this.RaisePropertyChanged("MirrorCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("ScaleCommand")]
        public ICommand ScaleCommand
        {
            get
            {
                return m_ScaleCommand;
            }
        }

        private void DestroyScaleCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_ScaleCommand;
            this.m_ScaleCommand = null;
            this.RaisePropertyChanged("ScaleCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("EnumDefineMergeLevelsByCommand")]
        public ICommand EnumDefineMergeLevelsByCommand
        {
            get
            {
                return m_EnumDefineMergeLevelsByCommand;
            }
        }

        /// <summary>
        /// Follows the same sequence. The name passed to RaisePropertyChanged must match the public
        /// property name exactly, or bound views will not refresh.
        /// </summary>
        private void DestroyEnumDefineMergeLevelsByCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_EnumDefineMergeLevelsByCommand;
            this.m_EnumDefineMergeLevelsByCommand = null;
            this.RaisePropertyChanged("EnumDefineMergeLevelsByCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        /// <summary>
        /// Editable boolean wrapper held by this view model; its destroyer below disposes it.
        /// </summary>
        private EditableBoolViewModel m_SetToMainColor = null;

        /// <summary>
        /// Unlike the command destroyers, this casts directly to IDisposable instead of using as. A
        /// null field still skips Dispose through ?.
        /// </summary>
        private void DestroySetToMainColorProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainColor;
            this.m_SetToMainColor = null;
            this.RaisePropertyChanged("SetToMainColor");
            ((global::System.IDisposable)value)?.Dispose();
        }

        private EditableBoolViewModel m_SetToMainLineStyle = null;

        private void DestroySetToMainLineStyleProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainLineStyle;
            this.m_SetToMainLineStyle = null;
            this.RaisePropertyChanged("SetToMainLineStyle");
            ((global::System.IDisposable)value)?.Dispose();
        }

        private EditableBoolViewModel m_SetToMainPointStyle = null;

        private void DestroySetToMainPointStyleProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainPointStyle;
            this.m_SetToMainPointStyle = null;
            this.RaisePropertyChanged("SetToMainPointStyle");
            ((global::System.IDisposable)value)?.Dispose();
        }

        private EditableBoolViewModel m_SetToMainLineWidth = null;

        private void DestroySetToMainLineWidthProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainLineWidth;
            this.m_SetToMainLineWidth = null;
            this.RaisePropertyChanged("SetToMainLineWidth");
            ((global::System.IDisposable)value)?.Dispose();
        }

        private EditableBoolViewModel m_SetToCPlane = null;

        private void DestroySetToCPlaneProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToCPlane;
            this.m_SetToCPlane = null;
            this.RaisePropertyChanged("SetToCPlane");
            ((global::System.IDisposable)value)?.Dispose();
        }

        private EditableBoolViewModel m_MergeSheets = null;

        private void DestroyMergeSheetsProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel value = this.m_MergeSheets;
            this.m_MergeSheets = null;
            this.RaisePropertyChanged("MergeSheets");
            ((global::System.IDisposable)value)?.Dispose();
        }

        /// <summary>
        /// Integer counterpart of the boolean wrappers; its destroyer follows the same clear,
        /// notify and dispose order.
        /// </summary>
        private EditableIntViewModel m_OffsetBy = null;

        private void DestroyOffsetByProperty()
        {
            base.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel value = this.m_OffsetBy;
            this.m_OffsetBy = null;
            this.RaisePropertyChanged("OffsetBy");
            ((global::System.IDisposable)value)?.Dispose();
        }

        /// <summary>
        /// Parses the command argument by member name, case-sensitively. For example, "OffsetBy"
        /// gives 2, which the DefineMergeLevelsBy setter writes to native memory and announces. An
        /// unknown name throws ArgumentException and null throws ArgumentNullException, and either
        /// leaves the property unchanged. A numeric string such as "1" is also accepted and maps to
        /// MergedFileLevels.
        /// </summary>
        private void OnEnumDefineMergeLevelsByCommand(string value)
        {
            // Calling GetType on a constant member just yields typeof(MergeLevels).
            this.DefineMergeLevelsBy = (MergeLevels)(global::System.Enum.Parse(((MergeLevels)MergeLevels.ActiveLevel).GetType(), value));
        }

        /// <summary>
        /// On the managed path, the flag is set inside try so that base.Dispose(true) in finally
        /// runs even if that step throws. The finalizer path skips the flag and goes straight to
        /// base.Dispose(false).
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Setting the flag is idempotent, and a second Dispose(true) still reaches
                    // base.Dispose(true).
                    if (this.m_IsDisposed == false)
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
                base.Dispose(false);
            }
        }
    }
}
#pragma warning restore 1591
