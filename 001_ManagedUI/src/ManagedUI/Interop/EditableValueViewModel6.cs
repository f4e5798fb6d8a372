/*
 * Base for a view model over one editable native entity-method value: it holds the current Value,
 * the lock, error and enable flags, and two observable lists of standard and recently used values.
 * Subclasses supply AddCollectionValue and RemoveCollectionValue, which turn a native value record
 * into an enum member and update the list they are given. EnterKey and Delete are forwarded to the
 * native model through commands. Two native list-observer handles are created at construction. On
 * disposal they are released first, then the base tears down its destroyers and native handles,
 * and only after that are the two handle blocks themselves freed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using NativeInterop;
using QuameFen.MVVM;

namespace ManagedUI.Interop
{
    /// <summary>
    /// DebuggerDisplay points at the DebuggerDisplay property below, and nq drops the quotes around
    /// its braced Value text.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel6 : InteropValidatingViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private MeshRefineManagerViewModel.EntityMethod m_Value;
        private ObservableCollection<MeshRefineManagerViewModel.EntityMethod> m_StandardValues;
        private ObservableCollection<MeshRefineManagerViewModel.EntityMethod> m_RecentValues;
        /// <summary>
        /// Both observer handles are readonly and created in the constructor, so they are never
        /// null. ReleaseValueObservers releases and resets their contents, and Dispose frees the
        /// blocks afterwards.
        /// </summary>
        private readonly NativeValueListHandle m_spStandardValuesObserver;
        private readonly NativeValueListHandle m_spRecentValuesObserver;

        /// <summary>
        /// Only the Enter-key command is registered with a destroyer, so disposal nulls
        /// EnterKeyCommand but leaves DeleteCommand set. Both value lists start empty.
        /// </summary>
        protected unsafe EditableValueViewModel6(IMeshRefineManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new NativeValueListHandle();
            m_spRecentValuesObserver = new NativeValueListHandle();
            m_EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new ActionCommand(() => RawNativeModel->Delete());
            m_StandardValues = new ObservableCollection<MeshRefineManagerViewModel.EntityMethod>();
            m_RecentValues = new ObservableCollection<MeshRefineManagerViewModel.EntityMethod>();
        }

        /// <summary>
        /// Receives a native value record. Each implementation decides how the record maps to an
        /// EntityMethod, and the caller chooses which list changes by passing it as collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshRefineManagerViewModel.EntityMethod> collection, NativeRecord81* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshRefineManagerViewModel.EntityMethod> collection, NativeRecord81* spValue);

        /// <summary>
        /// Hands each observer's stored pointer to the native release call and then resets that
        /// handle, the standard list first. The m_IsDisposed check at the top makes a second call
        /// return without releasing again.
        /// </summary>
        private unsafe void ReleaseValueObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            NativeMethods.ReleaseValueListObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            NativeMethods.ReleaseValueListObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Same order as the other destroyers: null the field, notify listeners, then dispose the
        /// old command if it is disposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        [Category("EditableValue")]
        public virtual MeshRefineManagerViewModel.EntityMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Plain storage: setting Value raises no PropertyChanged and does not pass the
                // value to the native model.
                m_Value = value;
            }
        }

        [Category("EditableValue")]
        public bool IsEnabled
        {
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
        public ObservableCollection<MeshRefineManagerViewModel.EntityMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            // The setter swaps the whole list without notice. Bindings that hold the old
            // collection keep showing it until PropertyChanged is raised for StandardValues.
            set
            {
                m_StandardValues = value;
            }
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
        public ObservableCollection<MeshRefineManagerViewModel.EntityMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }

        /// <summary>
        /// Shows the value as its enum name in braces, for example {Modify}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string text = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// The native observers are released while the base still holds the native model. Then the
        /// base runs its destroyers and frees its handles, and only then are the two observer
        /// blocks freed. Each step sits in a finally, so a throw in one step still lets the
        /// remaining steps run.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseValueObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_spStandardValuesObserver.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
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
}
