/*
 * Wraps an editable native calculation-type object as a bindable setting. The base class builds an
 * EnterKey command that calls into the native object. The derived class adds an AssignValue
 * command that parses a string into the CalculationType enum and stores it in Value. Each command
 * setter registers itself through RegisterCommandDestroyer, so the inherited teardown can later
 * set the command to null and dispose the old one.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using DrabeVex.Interop;

    public abstract class CalculationTypeSettingBase : NativeCalculationViewModelBase
    {
        #region EnterKeyCommand
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// The lambda reads RawNativeModel each time the command runs, not once here, so EnterKey
        /// goes to whatever native pointer the base holds at that moment.
        /// </summary>
        protected unsafe CalculationTypeSettingBase(IMeshFillHolesManager.IEditableCalculationType* nativeModel) : base(nativeModel)
        {
            this.EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->EnterKey());
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
            private set
            {
                // Only a non-null assignment registers this setter, so the teardown call with null
                // adds no new entry. If a non-null value is assigned twice, the setter is
                // registered twice. The second null callback then does nothing because previous is
                // already null.
                if (value != null) { RegisterCommandDestroyer(command => EnterKeyCommand = command); }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    // The replaced command is disposed only after listeners hear about the new
                    // one, and only if it implements IDisposable.
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null) { toDispose.Dispose(); }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // EnterKeyCommand

        public virtual MeshFillHolesManagerViewModel.CalculationType Value { get; set; }

        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    public class CalculationTypeSetting : CalculationTypeSettingBase
    {
        #region AssignValueCommand
        private ICommand m_AssignValueCommand;

        public unsafe CalculationTypeSetting(IMeshFillHolesManager.IEditableCalculationType* nativeModel) : base(nativeModel)
        {
            this.AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(this.OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
            private set
            {
                if (value != null) { RegisterCommandDestroyer(command => AssignValueCommand = command); }
                ICommand previous = m_AssignValueCommand;
                if (previous != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null) { toDispose.Dispose(); }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion // AssignValueCommand

        public override MeshFillHolesManagerViewModel.CalculationType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here and accepts member names, comma-separated names
            // and numeric text. For example, "7" yields underlying value 7 even if no member has
            // it. A null string throws ArgumentNullException, and unmatched text throws
            // ArgumentException, so Value keeps its previous value.
            Value = (MeshFillHolesManagerViewModel.CalculationType)Enum.Parse(typeof(MeshFillHolesManagerViewModel.CalculationType), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
