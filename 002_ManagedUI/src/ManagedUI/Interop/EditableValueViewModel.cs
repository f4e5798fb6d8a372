/*
 * Base class for editable value view models over a native select-method pointer. The constructor
 * builds EnterKeyCommand, whose lambda reads RawNativeModel from ObservableViewModel at execution
 * time and calls the native EnterKey. The command setter adds itself to ObservableViewModel's
 * combined command destroyer. Dispose(true) later invokes that destroyer with null, which clears
 * the field, raises PropertyChanged and disposes the old command. Value and the flags are plain
 * stored values that raise no change notice and write nothing to the native model.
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
///     A base class of editable selection method view models.
/// </summary>
public abstract class EditableValueViewModel : ObservableViewModel, IDisposable {
    private ICommand m_EnterKeyCommand;
    private MeshTrimToPlaneManagerViewModel.SelectMethod m_Value;
    protected unsafe EditableValueViewModel(IMeshTrimToPlaneManager.IEditableSelectMethod* nativeModel) : base(nativeModel) {
        EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
    }
    #region Properties
    [DisplayName("EnterKey")] public ICommand EnterKeyCommand {
        get {
            return m_EnterKeyCommand;
        }
        private set {
            // Registering only for non-null values means the null teardown call adds no entry to
            // the destroyer while the destroyer is running.
            if (value != null) {
                RegisterCommandDestroyer(command => EnterKeyCommand = command);
            }
            ICommand impl_action = (ICommand)m_EnterKeyCommand;
            if (impl_action != value) {
                m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Virtual so that EditableEnumViewModel can override it. Its override stores to its own field,
    /// so m_Value is not read or written through an EditableEnumViewModel.
    /// </summary>
    public virtual MeshTrimToPlaneManagerViewModel.SelectMethod Value {
        get {
            return m_Value;
        }
        set {
            m_Value = value;
        }
    }
    public bool IsEnabled {
        get;
        set;
    }
    public bool IsHardLocked {
        get;
        set;
    }
    public bool IsSoftLocked {
        get;
        set;
    }
    public bool HasSyntaxError {
        get;
        set;
    }
    public bool HasValue {
        get;
        set;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Adds no cleanup of its own. Both paths defer to ObservableViewModel, which acts only when
    /// disposing is true.
    /// </summary>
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
            try {
                ;
            }
            finally {
                base.Dispose(false);
            }
        }
    }
    #endregion
}

}
