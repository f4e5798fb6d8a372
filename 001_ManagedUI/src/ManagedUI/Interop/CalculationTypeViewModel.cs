/*
 * Abstract view model for one editable calculation-type value. It holds the current Value,
 * standard and recent value collections, and Enter-key and Delete commands that call into the
 * native model. Two CalculationValuesObserver2 instances live alongside it. Disposal detaches and
 * resets them first, then runs base disposal, and disposes them last. Subclasses decide how a
 * native record maps to a collection entry through AddCollectionValue and RemoveCollectionValue.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using DrabeVex.ViewModels;
    using QuameFen.MVVM;

    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class CalculationTypeViewModel : CalculationModelBase, IDisposable
    {
#pragma warning disable 0169
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private MeshRefineManagerViewModel.CalculationType m_Value;
        private ObservableCollection<MeshRefineManagerViewModel.CalculationType> m_StandardValues;
        private ObservableCollection<MeshRefineManagerViewModel.CalculationType> m_RecentValues;
        private readonly CalculationValuesObserver2 m_spStandardValuesObserver;
        private readonly CalculationValuesObserver2 m_spRecentValuesObserver;
#pragma warning restore 0169

        protected unsafe CalculationTypeViewModel(IMeshRefineManager.IEditableCalculationType* nativeModel) : base(nativeModel)
        {
            this.m_spStandardValuesObserver = new CalculationValuesObserver2();
            this.m_spRecentValuesObserver = new CalculationValuesObserver2();
            // The lambda reads RawNativeModel when the command executes, not when it is built, so
            // it calls through the pointer the handle holds at that moment.
            this.m_EnterKeyCommand = new ActionCommand(() => this.RawNativeModel->EnterKey());
            // Only the Enter-key command gets a destroyer here, so base disposal clears
            // EnterKeyCommand but leaves DeleteCommand as it is.
            this.RegisterPropertyDestroyer(this.DestroyEnterKeyCommandProperty);
            this.m_DeleteCommand = new ActionCommand(() => this.RawNativeModel->Delete());
            this.m_StandardValues = new ObservableCollection<MeshRefineManagerViewModel.CalculationType>();
            this.m_RecentValues = new ObservableCollection<MeshRefineManagerViewModel.CalculationType>();
        }

        /// <summary>
        /// Receives a native record and adds the matching enum value to the given collection.
        /// CalculationTypeEditor reads the record's Value field as the enum's number.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshRefineManagerViewModel.CalculationType> collection, NativeInterop.NativeRecord80* spValue);

        private unsafe void ReleaseValueObservers()
        {
            // The flag makes this run at most once, so a repeated Dispose does not detach or reset
            // the observers a second time.
            if (this.m_IsDisposed)
            {
                return;
            }
            // Each observer is detached before it is reset, and both happen before the observers
            // are disposed. This order matters because detaching reads the pointer stored in the
            // observer's native block.
            NativeMethods.DetachCalculationValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            NativeMethods.DetachCalculationValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        [Category("EditableValue"), DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshRefineManagerViewModel.CalculationType> collection, NativeInterop.NativeRecord80* spValue);
        private void DestroyEnterKeyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand command1 = this.m_EnterKeyCommand;
            // Cleared before the notice so a listener re-reading EnterKeyCommand sees null; the
            // old command is then disposed if it implements IDisposable.
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable1 = command1 as IDisposable;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("DeleteCommand"), Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        [Category("EditableValue")]
        public virtual MeshRefineManagerViewModel.CalculationType Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                // Stores the value without raising PropertyChanged. CalculationTypeEditor
                // overrides this property, so in that class this field is not used.
                this.m_Value = value;
            }

        }
        /// <summary>
        /// These flags are plain auto-properties whose setters raise no change notice.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { get; set; }

        [Category("EditableValue")]
        public bool IsReadOnly { get; set; }

        [Category("EditableValue")]
        public bool IsHardLocked { get; set; }

        [Category("EditableValue")]
        public bool IsSoftLocked { get; set; }

        [Category("EditableValue")]
        public bool HasSyntaxError { get; set; }

        [Category("EditableValue")]
        public bool HasValue { get; set; }
        [Category("EditableValue")]
        public ObservableCollection<MeshRefineManagerViewModel.CalculationType> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            set
            {
                // Swaps the collection instance without a change notice.
                this.m_StandardValues = value;
            }
        }
        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        [Category("EditableValue")]
        public ObservableCollection<MeshRefineManagerViewModel.CalculationType> RecentValues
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
        protected virtual string DebuggerDisplay
        {
            get
            {
                // With nq the debugger shows this text without quotes. For a Value whose number
                // has no member name, such as 5, ToString gives "5" and the display reads {5}.
                string text = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return text;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks fix the order: detach and reset the observers, run
                    // base disposal, dispose the recent observer, then dispose the standard
                    // observer. Each later step still runs if an earlier one throws.
                    this.ReleaseValueObservers();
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
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            this.m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                // With disposing false the base releases nothing, and these observers are left
                // alone.
                base.Dispose(false);
            }
        }
    }
}
