/*
 * Base for an editable operation-type view model bound to a native IEditableOperationType. It
 * holds the current value, lists of standard and recent values, state flags, and Enter and Delete
 * commands that call EnterKey or Delete on RawNativeModel when executed. Two NativeValuesObserver
 * handles are created with the lists. Derived classes supply AddCollectionValue and
 * RemoveCollectionValue to turn native value records into list entries. Disposal detaches and
 * resets both observers, lets NativeModelViewModelBase4 run its destroyers and free its handles,
 * and frees the observer blocks last.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Input;

    using DrabeVex.ViewModels;

    /// <summary>
    /// The nq specifier makes the debugger show the DebuggerDisplay string without quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModelBase : NativeModelViewModelBase4, IDisposable
    {

        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_EnterKeyCommand;

        private System.Windows.Input.ICommand m_DeleteCommand;

        private DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType m_Value;

        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> m_StandardValues;

        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> m_RecentValues;

        /// <summary>
        /// These handles own native observer blocks. They are readonly, created once in the
        /// constructor, and freed at the very end of Dispose(true).
        /// </summary>
        private readonly NativeValuesObserver m_spStandardValuesObserver;

        private readonly NativeValuesObserver m_spRecentValuesObserver;

        /// <summary>
        /// The observers and collections are created before the commands. Only EnterKeyCommand is
        /// registered for teardown here, so DeleteCommand is not touched by the destroyer pass.
        /// </summary>
        protected unsafe EditableValueViewModelBase(IMeshModifyFacetColorManager.IEditableOperationType* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new NativeValuesObserver();
            m_spRecentValuesObserver = new NativeValuesObserver();
            m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType>();
            m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType>();
            m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
        }

        /// <summary>
        /// Returns at once when already disposed, so each observer is detached and reset at most
        /// once even if Dispose(true) runs twice. For each observer, op_MemberSelection reads the
        /// pointer, the detach call runs, and only then is reset called; the standard-values
        /// observer is handled before the recent one.
        /// </summary>
        private unsafe void Dispose()
        {
            if (m_IsDisposed) {
                return;
            }
            Module1.DetachValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        #region EnterKeyCommand

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Same teardown order as the other destroyers: null the field, raise PropertyChanged, then
        /// dispose the old command if it is disposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #region DeleteCommand

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        #endregion

        #region Value

        /// <summary>
        /// Plain storage. The setter raises no PropertyChanged and sends nothing to the native
        /// model. A derived override such as the one in AssignableOperationTypeViewModel bypasses
        /// m_Value entirely.
        /// </summary>
        [Category("EditableValue")]
        public virtual DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }

        #endregion

        #region IsEnabled

        /// <summary>
        /// This and the flag properties below are auto-properties that start false and raise no
        /// notification. MarshalAs U1 marshals each bool as a single byte.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsReadOnly

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsHardLocked

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsSoftLocked

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region HasSyntaxError

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region HasValue

        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region StandardValues

        /// <summary>
        /// Assigning a new collection raises nothing. Adds and removes on the current collection
        /// reach bindings through its CollectionChanged event.
        /// </summary>
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            set
            {
                this.m_StandardValues = value;
            }
        }

        /// <summary>
        /// Derived classes decode a native value record into an OperationType and add it to the
        /// given collection. This base only declares the method.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> collection, NativeInterop.NativeRecord77* spValue);
        #endregion

        #region UseRecentValues

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region CanRemoveRecentValues

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region RecentValues

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> RecentValues
        {
            get
            {
                return this.m_RecentValues;
            }
            set
            {
                this.m_RecentValues = value;
            }
        }

        /// <summary>
        /// Counterpart of AddCollectionValue: the derived class decodes the record and removes the
        /// matching value from the given collection.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType> collection, NativeInterop.NativeRecord77* spValue);
        #endregion

        /// <summary>
        /// With Value at its default this shows {SetColor}; with RemoveColor it shows
        /// {RemoveColor}. Value is virtual, so an override's value is the one displayed.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                return "{" + ((DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.OperationType)this.Value).ToString() + "}";
            }
        }

        /// <summary>
        /// For disposing true, the order is: detach and reset the observers here, let the base run
        /// its destroyers and free its handles, then free the recent-values observer block and
        /// finally the standard one. Each later step sits in a finally, so a throw earlier does not
        /// skip the remaining releases. For false, the call is only forwarded to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose();
                } finally {
                    try {
                        base.Dispose(true);
                    } finally {
                        try {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            } else {
                try {
                } finally  {
                    base.Dispose(false);
                }
            }
        }


    }
}
