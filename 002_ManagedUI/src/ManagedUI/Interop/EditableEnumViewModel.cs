/*
 * Turns string input into a SelectMethod value. AssignValueCommand is built in the constructor and
 * registered with the base's command destroyer; it calls OnAssignValueCommand, which parses the
 * string and stores the result in Value. Value here is an auto-property with its own backing
 * field, separate from the one in EditableValueViewModel, and setting it raises no
 * PropertyChanged. Disposal forwards to the base chain, which clears and disposes this command
 * along with EnterKeyCommand.
 */
namespace ManagedUI.Interop {
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Windows.Input;
using DrabeVex.Interop;

/// <summary>
///     A view model of an editable selection method.
/// </summary>
public class EditableEnumViewModel : EditableValueViewModel {
    private ICommand m_AssignValueCommand;
    public unsafe EditableEnumViewModel(IMeshTrimToPlaneManager.IEditableSelectMethod* nativeModel) : base(nativeModel) {
        // Runs after the base constructor has registered EnterKeyCommand, so the combined
        // destroyer clears EnterKeyCommand first and then this command.
        AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
    }
    #region Properties
    [DisplayName("AssignValue")] public ICommand AssignValueCommand {
        get {
            return m_AssignValueCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => AssignValueCommand = command);
            }
            ICommand impl_action = (ICommand)m_AssignValueCommand;
            if (impl_action != value) {
                m_AssignValueCommand = value;
                RaisePropertyChanged("AssignValueCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    public override MeshTrimToPlaneManagerViewModel.SelectMethod Value {
        get;
        set;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Enum.Parse is case-sensitive here. "NamedPlane" yields 3; "namedplane" throws
    /// ArgumentException; null throws ArgumentNullException. A numeric string such as "7" yields
    /// the undefined value 7 without error.
    /// </summary>
    private void OnAssignValueCommand(System.String value) {
        Value = (MeshTrimToPlaneManagerViewModel.SelectMethod)Enum.Parse(MeshTrimToPlaneManagerViewModel.SelectMethod.Line.GetType(),
                                                                         value);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if ( disposing ) {
            try {
                ;
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            base.Dispose(false);
        }
    }
    #endregion
}

}
