#pragma warning disable CS0108
#pragma warning disable CS0114

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using NativeInterop;
using QuameFen.MVVM;

namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableDistributionMethodBase : EditableDistributionModelBase, IDisposable
    {
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        private bool m_IsDisposed = false;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private ICommand m_EnterKeyCommand;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private ICommand m_DeleteCommand;

        /// <summary>
        /// Gets EnterKeyCommand.
        /// </summary>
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
        /// Clear the field, raise the change, then dispose the old command. Bindings drop it before
        /// it becomes unusable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temporary_backing_store_member = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable_temporary_backing_store_member = temporary_backing_store_member as IDisposable;
            if (disposable_temporary_backing_store_member != null)
            {
                disposable_temporary_backing_store_member.Dispose();
            }
        }

        /// <summary>
        /// Gets DeleteCommand.
        /// </summary>
        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Plain backing store with no change notification. DistributionMethodEditor overrides
        /// Value with its own auto-property, so this field is unused there.
        /// </summary>
        private XformDistributeManagerViewModel.DistributionMethod m_value;
        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        [Category("EditableValue")]
        public virtual XformDistributeManagerViewModel.DistributionMethod Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// Starts as an empty collection from the constructor. Assigning a new one leaves the
        /// observer handles as they were.
        /// </summary>
        private ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> m_standardValues;
        /// <summary>
        /// Gets or sets StandardValues.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> StandardValues
        {
            get
            {
                return m_standardValues;
            }

            set
            {
                m_standardValues = value;
            }
        }

        private ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> m_recentValues;
        /// <summary>
        /// Gets or sets RecentValues.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> RecentValues
        {
            get
            {
                return m_recentValues;
            }

            set
            {
                m_recentValues = value;
            }
        }

        /// <summary>
        /// Reads the possibly overridden Value. A member named A shows "{A}", and an undefined
        /// value shows its number, e.g. "{42}".
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                String propertyValue = ((XformDistributeManagerViewModel.DistributionMethod)this.Value).ToString();
                return "{" + propertyValue + "}";
            }
        }

        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification="Implement Dispose pattern.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Sequence is OnDispose, then base.Dispose(true), then the recent handle, then the
            // standard handle. The nested finally blocks keep each step running after a failure in
            // the one before.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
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
                            // Reached on every Dispose(true) call, independent of the m_IsDisposed
                            // guard in OnDispose.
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
                // The finalizer path leaves managed members alone and only forwards false to the
                // base.
                try
                {
                    // Intentionally blank
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Readonly for the object's lifetime: built in the constructor, reset in OnDispose,
        /// disposed in Dispose(true).
        /// </summary>
        private readonly InteropModelHandle m_spStandardValuesObserver;
        private readonly InteropModelHandle m_spRecentValuesObserver;

        /// <summary>
        /// Handles and collections are set up before the commands, so nothing a command or observer
        /// reaches is null. The commands read RawNativeModel only when executed, so the native
        /// model must outlive any command invocation.
        /// </summary>
        protected unsafe EditableDistributionMethodBase(IXformDistributeManager.IEditableDistributionMethod* nativeModel) : base(nativeModel)
        {
            this.m_spStandardValuesObserver = new InteropModelHandle();
            this.m_spRecentValuesObserver = new InteropModelHandle();
            this.m_standardValues = new ObservableCollection<XformDistributeManagerViewModel.DistributionMethod>();
            this.m_recentValues = new ObservableCollection<XformDistributeManagerViewModel.DistributionMethod>();
            this.m_EnterKeyCommand = new ActionCommand(() => this.RawNativeModel->EnterKey());
            this.RegisterPropertyDestroyer(this.DestroyEnterKeyCommandProperty);
            // No destroyer is registered for this command, unlike EnterKeyCommand.
            this.m_DeleteCommand = new ActionCommand(() => this.RawNativeModel->Delete());
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_UseRecentValues;
        /// <summary>
        /// Gets or sets UseRecentValues.
        /// </summary>
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            // U1 marshals the bool as one byte across the native boundary. The same applies to
            // each bool property below.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_UseRecentValues;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_UseRecentValues = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_CanRemoveRecentValues;
        /// <summary>
        /// Gets or sets CanRemoveRecentValues.
        /// </summary>
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_CanRemoveRecentValues;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_CanRemoveRecentValues = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_IsEnabled;
        /// <summary>
        /// Gets or sets IsEnabled.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsEnabled;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_IsEnabled = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_IsReadOnly;
        /// <summary>
        /// Gets or sets IsReadOnly.
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsReadOnly;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_IsReadOnly = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_IsHardLocked;
        /// <summary>
        /// Gets or sets IsHardLocked.
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsHardLocked;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_IsHardLocked = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_IsSoftLocked;
        /// <summary>
        /// Gets or sets IsSoftLocked.
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsSoftLocked;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_IsSoftLocked = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_HasSyntaxError;
        /// <summary>
        /// Gets or sets HasSyntaxError.
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_HasSyntaxError;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_HasSyntaxError = value;
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private bool m_HasValue;
        /// <summary>
        /// Gets or sets HasValue.
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_HasValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_HasValue = value;
            }
        }

        /// <summary>
        /// spValue points into native memory for the duration of the call only. Implementations
        /// read it immediately and keep no copy of the pointer.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> collection, NativeRecord94* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<XformDistributeManagerViewModel.DistributionMethod> collection, NativeRecord94* spValue);

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Base method handles this issue.")]
        private unsafe void OnDispose()
        {
            // Guard so a second call skips clearing and resetting the already released handles.
            if (m_IsDisposed)
            {
                return;
            }
            // Clear through the observer before reset, while it still reaches its collection.
            // Standard values are handled before recent values.
            m_spStandardValuesObserver.op_MemberSelection()->ClearObservableCollection();
            this.m_spStandardValuesObserver.reset();
            m_spRecentValuesObserver.op_MemberSelection()->ClearObservableCollection();
            this.m_spRecentValuesObserver.reset();

            // Set disposed
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnInitialize()
        {
        }
    }
}
#pragma warning restore CS0108
#pragma warning restore CS0114
