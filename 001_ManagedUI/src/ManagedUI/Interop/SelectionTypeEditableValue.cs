/*
 * Holds the editable state of a SelectionType value for binding: the current Value, state flags,
 * the standard and recent value lists, and commands that forward Enter and Delete to the native
 * model through the base handle. The constructor creates two values observers. On disposal they
 * are detached from the native module and reset, the base class then runs its property destroyers
 * and frees the native handle, and the observers are disposed last. Derived classes decide how a
 * native record becomes an entry in either list.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using DrabeVex.ViewModels;
    using NativeInterop;

    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class SelectionTypeEditableValue : SelectionTypeViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Backing store for the virtual Value, which an override may bypass with its own storage.
        /// </summary>
        private DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType m_Value;
        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> m_StandardValues;
        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> m_RecentValues;

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get { return this.m_EnterKeyCommand; }
        }

        /// <summary>
        /// The constructor registers this, so base disposal runs it once. It nulls the field before
        /// the change notice, so listeners read null, and it disposes the old command only if it
        /// implements IDisposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            System.IDisposable disposable = command as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get { return this.m_DeleteCommand; }
        }

        [Category("EditableValue")]
        public virtual DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType Value
        {
            get { return m_Value; }
            // This is a plain assignment with no change notice, so bound views do not refresh on
            // their own.
            set { m_Value = value; }
        }

        /// <summary>
        /// Like the other flags in this class, this is a plain auto-property with no change notice,
        /// and the U1 attributes mark the bool as one byte when marshaled.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> StandardValues
        {
            // The constructor sets this to an empty collection, so it is non-null unless a caller
            // assigns null, and the setter replaces it without any notice.
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// Both observers are created in the constructor, detached and reset in ReleaseObservers,
        /// and disposed at the end of Dispose; being readonly, they are never replaced.
        /// </summary>
        private unsafe readonly SelectionTypeValuesObserver m_spStandardValuesObserver;
        private unsafe readonly SelectionTypeValuesObserver m_spRecentValuesObserver;

        protected unsafe SelectionTypeEditableValue(global::IMeshDecimationManager.IEditableSelectionType* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new SelectionTypeValuesObserver();
            m_spRecentValuesObserver = new SelectionTypeValuesObserver();
            m_StandardValues = new ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType>();
            m_RecentValues = new ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType>();
            // The lambda reads RawNativeModel each time it runs, so it calls through whatever
            // pointer the base handle holds at that moment.
            m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
            // Only the Enter command is registered for destruction here. Registering the same
            // method on the same instance again is ignored by the base.
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
        }

        /// <summary>
        /// Derived classes convert the native record to an enum value and add it to, or remove it
        /// from, the given list.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> collection, NativeRecord71* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.SelectionType> collection, NativeRecord71* spValue);

        protected virtual string DebuggerDisplay
        {
            get
            {
                // This reads the virtual Value, so an override's value is shown; a value named X
                // displays as {X}. KeepAlive keeps this object reachable until the text is built.
                string text = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return text;
            }
        }

        private unsafe void ReleaseObservers()
        {
            // The guard makes a second call do nothing, so the native detach runs at most once per
            // instance.
            if (!m_IsDisposed)
            {
                // Each observer is detached before its reset, the standard one first and then the
                // recent one. If any call throws, the flag is not set and a later call starts
                // again from the top.
                global::NativeModule.DetachSelectionTypeValuesObserver(m_spStandardValuesObserver.op_MemberSelection()); m_spStandardValuesObserver.reset(); global::NativeModule.DetachSelectionTypeValuesObserver(m_spRecentValuesObserver.op_MemberSelection()); m_spRecentValuesObserver.reset();
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, only the base runs, and it releases nothing.
            if (disposing)
            {
                try
                {
                    unsafe
                    {
                        // The observers are detached here, before the finally chain below frees
                        // the native handle and the observer blocks.
                        ReleaseObservers();
                    }
                }
                finally
                {
                    try
                    {
                        // The nested finally blocks make the base dispose and both observer
                        // disposals run even if an earlier step throws, and the recent observer is
                        // freed before the standard one.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            unsafe
                            {
                                m_spRecentValuesObserver.Dispose();
                            }
                        }
                        finally
                        {
                            unsafe
                            {
                                m_spStandardValuesObserver.Dispose();
                            }
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
