/*
 * Adds to the editable value base a command that takes a string parameter and assigns the
 * operation type by name. AssignValueCommand runs OnAssignValueCommand, which parses the string
 * into OperationType and stores the result in the Value override. The command is paired with a
 * destroyer that nulls it, raises PropertyChanged and disposes it. Dispose(true) sets this class's
 * flag, then passes teardown to the base in a finally.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Input;

    using DrabeVex.ViewModels;

    public abstract class AssignableOperationTypeViewModel : EditableValueViewModelBase
    {

        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_AssignValueCommand;

        protected unsafe AssignableOperationTypeViewModel(IMeshModifyFacetColorManager.IEditableOperationType* nativeModel) : base(nativeModel)
        {
            // RelayParameterizedCommand hands the command parameter to OnAssignValueCommand, whose
            // parameter is a string.
            m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        private void Dispose()
        {
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        #region Properties
        #region Value

        /// <summary>
        /// This auto-property overrides the base accessor. Reads and writes here use its own
        /// backing field, not the base m_Value. The base DebuggerDisplay reads Value virtually, so
        /// it shows this value.
        /// </summary>
        public override DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType Value
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Enum.Parse is case-sensitive and accepts names or numbers. "RemoveColor" and "1" both
        /// give RemoveColor, "5" gives the undefined value 5, an unknown name throws
        /// ArgumentException, and null throws ArgumentNullException. On any throw, Value keeps its
        /// old value.
        /// </summary>
        private void OnAssignValueCommand(System.String value) {
            // The target type comes from calling GetType on a boxed SetColor, which yields
            // typeof(OperationType).
            this.Value = ((DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType)(System.Enum.Parse(((System.Type)(((DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType)DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType.SetColor).GetType())), value)));
            GC.KeepAlive(this);
        }
        #endregion
        #region Commands

        #region AssignValueCommand

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Same order as the other destroyers: null the field, notify, then dispose the command
        /// object if it is disposable.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #endregion

        #region Disposing

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose();
                } finally {
                    base.Dispose(true);
                }

            } else {
                try {
                } finally  {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
