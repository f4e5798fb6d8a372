/*
 * Provides the base view models for an editable SelectionType value. An abstract base holds the
 * value, four lock and error flags, HasValue and an Enter-key command. A subclass adds an
 * assign-value command whose handler turns a string into the enum. Command properties use the same
 * register, swap, notify and dispose-if-IDisposable setter as the dialog view model, and each
 * Dispose override chains to its base inside finally.
 */
using QuameFen.MVVM;
using DrabeVex.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Declares System.IDisposable on top of its base, so derived view models can be disposed
    /// through that interface.
    /// </summary>
    public abstract class EditableEnumViewModelBase : SelectionTypeModelViewModelBase, System.IDisposable
    {
        private ICommand m_EnterKeyCommand;
        /// <summary>
        /// This is the storage for the base Value implementation. It is the enum's default, Mesh,
        /// until it is assigned.
        /// </summary>
        private MeshRefineManagerViewModel.SelectionType m_value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // The callback writes back through this setter, so a replacement supplied by
                    // the base also disposes the previous command.
                    RegisterCommandDestroyer(new Action<ICommand>(command => EnterKeyCommand = command));
                }
                ICommand oldCommand = m_EnterKeyCommand;
                if (oldCommand != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposedService = oldCommand as IDisposable;
                    if (disposedService != null)
                    {
                        disposedService.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// The setter just stores the value. It raises no PropertyChanged and accepts any
        /// SelectionType value, including numbers outside the named members.
        /// </summary>
        public virtual MeshRefineManagerViewModel.SelectionType Value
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
        /// These flags are plain auto-properties. Changing them raises no notification, so bindings
        /// read them only when they fetch them again.
        /// </summary>
        public bool IsEnabled
        {
            get; set;
        }
        public bool IsHardLocked
        {
            get; set;
        }
        public bool IsSoftLocked
        {
            get; set;
        }
        public bool HasSyntaxError
        {
            get; set;
        }
        public bool HasValue
        {
            get; set;
        }

        /// <summary>
        /// The empty try exists only so the base call sits in finally on both paths.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // execute dispose of this object
                try
                {
                }
                finally
                {
                    base.Dispose(true);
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

    /// <summary>
    /// Adds an assign-value command whose handler parses a string into SelectionType.
    /// </summary>
    public class EditableSelectionTypeBaseViewModel : EditableEnumViewModelBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => AssignValueCommand = command));
                }
                ICommand oldCommand = m_AssignValueCommand;
                if (oldCommand != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposedService = oldCommand as IDisposable;
                    if (disposedService != null)
                    {
                        disposedService.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// For example, "Facets" yields SelectionType.Facets and "1" yields the member with value
        /// 1, also Facets. The parse is case-sensitive, so "facets" throws ArgumentException, and a
        /// null string throws ArgumentNullException.
        /// </summary>
        private void OnAssignValueCommand(String value)
        {
            Value = (MeshRefineManagerViewModel.SelectionType)Enum.Parse(MeshRefineManagerViewModel.SelectionType.Mesh.GetType(), value);
        }
        /// <summary>
        /// This override has its own auto-property storage, so for this type and its subclasses
        /// Value no longer reads or writes the base m_value field.
        /// </summary>
        public override MeshRefineManagerViewModel.SelectionType Value { get; set; }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // execute dispose of this object
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path the base call is made directly, with no try/finally
                // wrapper.
                base.Dispose(false);
            }
        }
    }
}
