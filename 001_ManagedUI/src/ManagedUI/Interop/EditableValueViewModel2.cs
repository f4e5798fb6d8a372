/*
 * Abstract base for an editable point grid mode value. It holds the current enum value, lists of
 * standard and recent values, state flags, and Enter and Delete commands that forward to the
 * native model. On dispose, its two observer handles are first detached through Module1 and reset.
 * The base class then disposes, which runs the registered property destroyers and releases the
 * native model handle. Only after that are the observer handles themselves disposed. Subclasses
 * decide how a native value record becomes an enum entry that is added to or removed from a list.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;
using QuameFen.MVVM;

using DrabeVex.ViewModels;

namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel2 : NativeModelViewModelBase2, IDisposable
    {
        #region - Dispose -
        /// <summary>
        /// A repeat disposing call returns at once, so detach and reset happen at most once. Every
        /// later step sits in a finally, so the base class and both handles are still disposed even
        /// if detaching throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_IsDisposed)
                {
                    return;
                }
                try
                {
                    // The pointer is read from the handle and passed to Module1 before that handle
                    // is reset.
                    global::Module1.DetachPointGridValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
                    m_spStandardValuesObserver.reset();
                    global::Module1.DetachPointGridValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
                    m_spRecentValuesObserver.reset();

                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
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
                            // The recent handle is disposed before the standard one, the reverse
                            // of the order in which they were detached.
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
                // With disposing false nothing local is touched; only the base class is called.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion - Dispose -
    
        #region - Interface -
        /// <summary>
        /// A subclass reads the value out of the native record and adds it to the given list;
        /// PointGridModeEditor casts the record's target to the enum.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> collection, NativeInterop.NativeRecord89* spValue);
        /// <summary>
        /// Counterpart of AddCollectionValue; on an ObservableCollection, Remove drops the first
        /// equal entry and does nothing when none is present.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> collection, NativeInterop.NativeRecord89* spValue);
        #endregion - Interface -
    
        #region - Variables -
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Read and written only by the base Value accessors; an override of Value keeps its own
        /// storage.
        /// </summary>
        private SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode m_Value;
        private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> m_StandardValues;
        private ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> m_RecentValues;
    
        /// <summary>
        /// Both observer handles are readonly: they are created once in the constructor and
        /// afterwards only reset and disposed, never replaced.
        /// </summary>
        private readonly ValueCollectionObserverHandle m_spStandardValuesObserver;
    
        private readonly ValueCollectionObserverHandle m_spRecentValuesObserver;

        protected unsafe EditableValueViewModel2(ISurfaceToSurfaceDeviationAnalysisManager.IEditablePointGridMode* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new ValueCollectionObserverHandle();
            m_spRecentValuesObserver = new ValueCollectionObserverHandle();
            m_StandardValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode>();
            m_RecentValues = new ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode>();
            // Both command lambdas read RawNativeModel when executed, so they call through the
            // pointer the native model handle holds at that time.
            m_EnterKeyCommand = new ActionCommand(() => this.RawNativeModel->EnterKey());
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new ActionCommand(() => this.RawNativeModel->Delete());
        }
    
        #endregion - Variables -
    
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand { get { return m_EnterKeyCommand; } }
    
        /// <summary>
        /// Follows the same clear, notify, then dispose order as the other destroyers, so bindings
        /// let go of the command before it is disposed.
        /// </summary>
        private void DestroyEnterKeyCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_EnterKeyCommand;
            m_EnterKeyCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("EnterKeyCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand { get { return m_DeleteCommand; } }
    
        /// <summary>
        /// Virtual, so a subclass can replace the storage; DebuggerDisplay reads this property
        /// rather than the field, so it shows the subclass's value.
        /// </summary>
        [Category("EditableValue")]
        public virtual SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// This and the other bool properties are plain auto-properties marshalled as one byte.
        /// Assigning one only stores the value and raises no PropertyChanged.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsReadOnly {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsHardLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasValue {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Starts as an empty collection made in the constructor. The setter swaps the reference
        /// without any change notice, so a bound view keeps showing the old list until it re-reads
        /// the property.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }

        [Category("EditableValue")]
        public bool UseRecentValues {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Like StandardValues, this is empty at construction and its setter replaces the list
        /// without notification.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SurfaceToSurfaceDeviationAnalysisManagerViewModel.PointGridMode> RecentValues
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
        /// Wraps the enum name of Value in braces; for example, a Value of ChordHeight gives
        /// {ChordHeight}. The nq in the attribute makes the debugger show it without quotes.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                var result
                    = "{" + Value.ToString() + "}"
                    ;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
