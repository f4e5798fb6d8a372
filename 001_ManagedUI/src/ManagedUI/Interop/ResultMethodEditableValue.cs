/*
 * Holds the editable state of a ResultMethod value for binding: the current Value, state flags,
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
    public abstract class ResultMethodEditableValue : ResultMethodViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Backing store for the base Value, which an override may bypass by keeping its own
        /// storage.
        /// </summary>
        private DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod m_Value;
        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> m_StandardValues;
        private System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> m_RecentValues;

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return this.m_EnterKeyCommand; }
        }

        /// <summary>
        /// The constructor registers this, so base disposal runs it once. It nulls the command
        /// before raising the change notice and disposes the old command only if it implements
        /// IDisposable.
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
        public virtual DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod Value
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
        public ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> StandardValues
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
        public ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// Both observers are created in the constructor, detached and reset in ReleaseObservers,
        /// and disposed at the end of Dispose; being readonly, they are never replaced.
        /// </summary>
        private unsafe readonly ResultMethodValuesObserver m_spStandardValuesObserver;
        private unsafe readonly ResultMethodValuesObserver m_spRecentValuesObserver;

        protected unsafe ResultMethodEditableValue(global::IMeshDecimationManager.IEditableResultMethod* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new ResultMethodValuesObserver();
            m_spRecentValuesObserver = new ResultMethodValuesObserver();
            m_StandardValues = new ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod>();
            m_RecentValues = new ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod>();
            // The lambda reads RawNativeModel each time it runs, so it calls through whatever
            // pointer the base handle holds at that moment, not one captured here.
            m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
            // Only the Enter command is registered for destruction here. A derived class adds its
            // own, and registering the same method on the same instance a second time is ignored.
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Delete());
        }

        /// <summary>
        /// Derived classes convert the native record to an enum value and add it to, or remove it
        /// from, the given list.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> collection, NativeRecord70* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> collection, NativeRecord70* spValue);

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
            // A second call returns at once, so the native detach runs only once per instance.
            if (m_IsDisposed)
            {
                return;
            }
            // Each observer is detached before its reset, the standard one first and then the
            // recent one. If any call throws, the flag stays false and a later call starts again
            // from the top.
            global::NativeModule.DetachResultMethodValuesObserver(m_spStandardValuesObserver.op_MemberSelection()); m_spStandardValuesObserver.reset(); global::NativeModule.DetachResultMethodValuesObserver(m_spRecentValuesObserver.op_MemberSelection()); m_spRecentValuesObserver.reset(); if (!m_IsDisposed)
            {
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
