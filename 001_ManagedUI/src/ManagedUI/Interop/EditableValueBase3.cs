/*
 * This abstract base for editable smoothing values holds the current value, state flags, and two
 * observable collections of standard and recent values. Each collection is tied to a native
 * observer handle. Subclasses implement AddCollectionValue and RemoveCollectionValue to map native
 * entries into those collections. On Dispose(true) the order is fixed: both observers are detached
 * and reset, then the base class runs its property destroyers and frees its model handles, and
 * finally the recent and then the standard observer handles are freed. Nested try/finally blocks
 * make each later step run even if an earlier one throws.
 */
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using NativeInterop;


namespace ManagedUI.Interop
{
    /// <summary>
    /// The debugger shows the DebuggerDisplay string, which is Value wrapped in braces. The nq
    /// specifier drops the quotes around that string.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueBase3 : NativeModelViewModel8, IDisposable
    {
        /// <summary>
        /// Once set, this flag turns later DisposeManagedResources calls into no-ops, so each
        /// observer is detached only once.
        /// </summary>
        bool m_IsDisposed;
        System.Windows.Input.ICommand m_EnterKeyCommand;
        System.Windows.Input.ICommand m_DeleteCommand;
        
        MeshFillHolesManagerViewModel.SmoothingMethod m_Value;
        ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> m_StandardValues;
        ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> m_RecentValues;
        /// <summary>
        /// Each handle's block starts with a SmoothingValueList pointer, and that pointer is what
        /// gets passed to the detach routine.
        /// </summary>
        private readonly global::ValuesObserverHandle2 m_spStandardValuesObserver;
        private readonly global::ValuesObserverHandle2 m_spRecentValuesObserver;

        private unsafe void DisposeManagedResources()
        {
            // The flag is set only after both detaches succeed. If a detach throws, the flag stays
            // false and a later call tries again from the start.
            if (this.m_IsDisposed)
            {
                return;
            }
            // Each collection observer is detached through Module1.DetachFillHolesSmoothingValuesObserver and then reset before any
            // disposal, so native code raises no collection callbacks during teardown.
            Module1.DetachFillHolesSmoothingValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            // The reset comes right after each detach, before that handle's Dispose runs in
            // Dispose(bool).
            this.m_spStandardValuesObserver.reset();
            Module1.DetachFillHolesSmoothingValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();

            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// An implementation receives a pointer to a native record and must update the given
        /// collection to match it. EditableSmoothingValue reads the number at Target and casts it.
        /// </summary>
        protected unsafe abstract void AddCollectionValue(ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> collection, NativeRecord76* spValue);
        protected unsafe abstract void RemoveCollectionValue(ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> collection, NativeRecord76* spValue);
        
        // Generated command property: EnterKeyCommand
        [DisplayName("EnterKeyCommand"), Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get => this.m_EnterKeyCommand;
        }

        void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            // The field is cleared before notifying, so listeners read null. The old command is
            // disposed only after they have been told.
            var oldVal = m_EnterKeyCommand;
            m_EnterKeyCommand = null;

            RaisePropertyChanged("EnterKeyCommand");

            if (oldVal is System.IDisposable d)
                d.Dispose();

            GC.KeepAlive(this);
        }
        // Generated command property: DeleteCommand
        [DisplayName("DeleteCommand"), Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get => this.m_DeleteCommand;
        }

        [Category("EditableValue")]
        public virtual MeshFillHolesManagerViewModel.SmoothingMethod Value { get => m_Value; set => (this.m_Value) = value; }

        // Generated model resolved properties

        [Category("EditableValue")]
        public bool IsEnabled
        {
            // MarshalAs U1 marshals this bool as one byte when it crosses to native code. The same
            // attribute applies to every bool property below.
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> StandardValues
        {
            get => m_StandardValues;
            // The setter swaps the collection reference without raising PropertyChanged. Bindings
            // pick up the new instance only when something calls RaisePropertyChanged for it.
            set => (this.m_StandardValues) = value;
        }

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> RecentValues
        {
            get => m_RecentValues;
            set => (this.m_RecentValues) = value;
        }

        // Generated debugger properties
        protected virtual string DebuggerDisplay => string.Concat("{", Value.ToString(), "}");

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                try
                {
                    // Observers are detached here first, while the collections and the native
                    // model are still alive.
                    DisposeManagedResources();
                }
                finally
                {
                    // The base dispose runs the property destroyers and releases the model
                    // observer and the native model handle. The finally block around it keeps it
                    // running even if detaching throws.
                    try { base.Dispose(true); }
                    finally
                    {
                        // The recent-values handle is freed first, and the standard-values handle
                        // is freed in the innermost finally so it is always reached.
                        try { this.m_spRecentValuesObserver.Dispose(); }
                        finally
                        {
                            try { this.m_spStandardValuesObserver.Dispose(); }
                            finally { }
                        }
                    }
                }
            }
            else
            {
                // dispose native resources
                try { }
                finally { base.Dispose(false); }
            }
        }
    }
}
