/*
 * Specializes the editable value view model for the entity-method enum, turning text and native
 * value records into enum values. A string given to the assign handler is parsed by member name
 * into Value, and the add and remove overrides mirror native value records into the base class's
 * observable collections. Explicit disposal marks the instance disposed and always continues to
 * base disposal through a finally block.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using DrabeVex.ViewModels;

using ManagedUI.Interop;
using System.Windows.Markup;
using NativeInterop;

using MCCoreBase.ViewModels;
using MCCoreBase;

namespace ManagedUI.Interop
{
    public partial class AssignableValueViewModel3 : EditableValueViewModel5
    {
        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        #region AssignValueCommand

        /// <summary>
        /// The command to help assign a value.
        /// Bundle the assignment of value into a command
        /// </summary>
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Destroys the AssignValueCommand property.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Sets the shared base-class flag that marks a property destroyer as running, before
            // listeners are notified.
            m_InPropertyDestroyer = true;
            var oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;
            // Listeners are told about the cleared command while the old one is still alive; it is
            // disposed only afterwards, and only if it implements IDisposable.
            RaisePropertyChanged("AssignValueCommand");
            (oldValue as IDisposable)?.Dispose();
        }

        #endregion // AssignValueCommand
        
        /// <summary>
        /// An auto-property override keeps its own backing field, so the base class's m_Value is
        /// not read or written through this property.
        /// </summary>
        public override MeshFillHolesManagerViewModel.EntityMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts numeric text, so
            // "1" yields the value 1 even if no member has it; a null or unknown name throws and
            // Value keeps its old value.
            Value = (MeshFillHolesManagerViewModel.EntityMethod)Enum.Parse(MeshFillHolesManagerViewModel.EntityMethod.Modify.GetType(), value);
        }

        /// <summary>
        /// Adds the entity method that the native value record holds.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> collection, NativeRecord74* spValue)
        {
            // Reads the raw value through the record's Target pointer and casts it to the enum, so
            // the record and its target must point to valid memory.
            collection.Add((MeshFillHolesManagerViewModel.EntityMethod)(*spValue->Target));
        }

        /// <summary>
        /// Removes the entity method that the native value record holds.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.EntityMethod> collection, NativeRecord74* spValue)
        {
            // ObservableCollection.Remove drops only the first equal entry; if the value is absent
            // the collection is left unchanged.
            collection.Remove((MeshFillHolesManagerViewModel.EntityMethod)(*spValue->Target));
        }
        
        protected override void Dispose(bool isExplicitCall)
        {
            if (isExplicitCall)
            {
                try
                {
                    if (!m_IsDisposed) { m_IsDisposed = true; }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
