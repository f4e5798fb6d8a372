/*
 * Gives the selection-type wrapper its assign command, its value and its collection hooks. The
 * constructor creates a parameterized command that parses a string into SelectionType and stores
 * it in Value, and registers a destroyer for that command. The Add and Remove overrides cast a
 * native value to SelectionType and add it to or remove it from the given collection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DrabeVex.ViewModels;

namespace ManagedUI.Interop
{
    /// <summary>
    /// EditableEnumViewModel
    /// </summary>
    public class EditableEnumViewModel : SelectionTypeEditableValue
    {
        #region Dispose

        /// <summary>
        /// Flag to indicate if Dispose() has been called
        /// </summary>
        private Boolean m_IsDisposed;

        /// <summary>
        /// Called to cleanup unmanaged resources
        /// </summary>
        /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs on every disposing call; the flag above does not guard it.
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

        #endregion // Dispose

        #region AssignValueCommand

        private System.Windows.Input.ICommand m_AssignValueCommand;

        public unsafe EditableEnumViewModel(global::IMeshDecimationManager.IEditableSelectionType* nativeModel) : base(nativeModel)
        {
            // The handler takes a string, so the command parameter reaches it as text to be
            // parsed, not as an enum value.
            m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// AssignValueCommand
        /// </summary>
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }   // AssignValueCommand
        /// <summary>
        /// Called to dispose the AssignValueCommand Property during the parent ViewModel's Dispose().
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var dispValue = m_AssignValueCommand;
            // Cleared before the notification, so AssignValueCommand reads as null to any listener
            // from then on.
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            var disposable = dispValue as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        #endregion // AssignValueCommand

        #region Value Implementation

        /// <summary>
        /// Plain auto-property: setting it here stores the value and raises no PropertyChanged of
        /// its own.
        /// </summary>
        public override MeshDecimationManagerViewModel.SelectionType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Facets" and "1" both give SelectionType.Facets,
            // and "7" gives an undefined (SelectionType)7 without error. "facets", an unknown name
            // or null throws.
            this.Value = (MeshDecimationManagerViewModel.SelectionType)Enum.Parse(typeof(MeshDecimationManagerViewModel.SelectionType), value);
            global::System.GC.KeepAlive(this);
        }

        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshDecimationManagerViewModel.SelectionType> collection, NativeInterop.NativeRecord71* spValue)
        {
            // Dereferences the Target pointer of the native record and casts the number to
            // SelectionType, so 0 adds Mesh and 1 adds Facets.
            collection.Add((MeshDecimationManagerViewModel.SelectionType)(*spValue->Target));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshDecimationManagerViewModel.SelectionType> collection, NativeInterop.NativeRecord71* spValue)
        {
            // ObservableCollection.Remove drops only the first equal entry and does nothing if
            // none matches.
            collection.Remove((MeshDecimationManagerViewModel.SelectionType)(*spValue->Target));
        }

        #endregion // Value Implementation
    }
}
