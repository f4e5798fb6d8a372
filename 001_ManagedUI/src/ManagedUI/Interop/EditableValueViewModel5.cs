using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using DrabeVex.ViewModels;

using NativeInterop;

using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using MCCoreBase;
namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel5 : NativeEntityViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private MeshFillHolesManagerViewModel.EntityMethod m_Value;

        private ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> m_StandardValues;

        private ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> m_RecentValues;

        private readonly NativeValueObserverHandle m_spStandardValuesObserver;

        private readonly NativeValueObserverHandle m_spRecentValuesObserver;

        #region EnterKeyCommand

        /// <summary>
        /// Gets the EnterKeyCommand property.
        /// Key binding of EnterKeyCommand
        /// </summary>
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// Destroys the EnterKeyCommand property.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // EnterKeyCommand

        #region DeleteCommand        

        /// <summary>
        /// Gets the DeleteCommand property.
        /// This command removes a certain value from the recent value list
        /// </summary>
        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand { get { return m_DeleteCommand; } }

        #endregion // DeleteCommand
        
        #region Value

        /// <summary>
        /// Gets the Value property.
        /// This property returns and sets the actual entered enum value, or value from the dropdown of possible values
        /// </summary>
        [Category("EditableValue")]
        public virtual MeshFillHolesManagerViewModel.EntityMethod Value { 
            get { return m_Value; } 
            // Stores the value without raising PropertyChanged, so bound views are not told of the
            // change here.
            set { m_Value = value; } 
        }

        #endregion // Value

        #region IsEnabled

        /// <summary>
        /// Gets the IsEnabled property.  Enable/disable the true widget itself
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { get; set; }

        #endregion // IsEnabled

        #region IsReadOnly

        /// <summary>
        /// Gets the IsReadOnly property
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly { get; set; }

        #endregion // IsReadOnly

        #region IsHardLocked

        /// <summary>
        /// Gets the IsHardLocked property
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked { get; set; }

        #endregion // IsHardLocked

        #region IsSoftLocked

        /// <summary>
        /// Gets the IsSoftLocked property
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked { get; set; }

        #endregion // IsSoftLocked

        #region HasSyntaxError

        /// <summary>
        /// Gets the HasSyntaxError property
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError { get; set; }

        #endregion // HasSyntaxError

        #region HasValue

        /// <summary>
        /// Gets the HasValue property
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue { get; set; }

        #endregion // HasValue

        #region StandardValues

        /// <summary>
        /// Gets the StandardValues property
        /// This property returns and sets the list of possible values to choose from
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> StandardValues
        {
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }

        #endregion // StandardValues

        #region UseRecentValues

        /// <summary>
        /// Gets the UseRecentValues property.
        /// </summary>
        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        #endregion // UseRecentValues

        #region CanRemoveRecentValues

        /// <summary>
        /// Gets the CanRemoveRecentValues property.
        /// </summary>
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        #endregion // CanRemoveRecentValues

        #region RecentValues

        /// <summary>
        /// Gets the RecentValues property
        /// This property returns and sets the list of recent entered and valid values
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        #endregion // RecentValues

        /// <summary>
        /// Each observer's target list is synced back before the observer is reset, because after
        /// reset the target is no longer reachable through it.
        /// </summary>
        private unsafe void Destroy()
        {
            if (m_IsDisposed)
            {
                return;
            }
            //restore standard collection
            Module1.pvSyncListWithObservableCollection(this.m_spStandardValuesObserver.GetTarget());
            // Standard values are restored and reset before recent values; each step uses its own
            // observer handle.
            this.m_spStandardValuesObserver.reset();
            //restore recent values collection
            Module1.pvSyncListWithObservableCollection(this.m_spRecentValuesObserver.GetTarget());
            this.m_spRecentValuesObserver.reset();
            if (!m_IsDisposed) { m_IsDisposed = true; }
        }
        
        /// <summary>
        /// Shows the value in braces in the debugger, for example a value Modify displays as
        /// {Modify}.
        /// </summary>
        protected virtual string DebuggerDisplay => "{" + Value + "}";

        /// <summary>
        /// Order: Destroy syncs and resets the observers, then the base releases the entity handle
        /// and its observer, then both value observer handles are disposed; nested finally blocks
        /// make every later step run even if an earlier one throws.
        /// </summary>
        protected override void Dispose(bool isExplicitCall)
        {
            if (isExplicitCall)
            {
                try
                {
                    this.Destroy();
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
                            // Recent values observer is disposed before the standard values
                            // observer, the reverse of the order Destroy handles them in.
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
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Implemented by derived types to add the entry a native record describes to the given
        /// collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> collection, NativeRecord74* spValue);

        /// <summary>
        /// Implemented by derived types to take the entry a native record describes out of the
        /// given collection.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> collection, NativeRecord74* spValue);
    }
}
