/*
 * Concrete calculation-type view model that adds an AssignValueCommand. The command takes a
 * string, parses it into the calculation-type enum and stores the result in Value. The class also
 * supplies the collection hooks that turn a native record into an enum value. It registers its
 * command's destroyer so that base disposal clears and disposes that command.
 */
namespace ManagedUI.Interop
{
    using DrabeVex.ViewModels;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using QuameFen.MVVM;
    using System.Collections.ObjectModel;

    public partial class CalculationTypeEditor : CalculationTypeViewModel
    {
#pragma warning disable 0169
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;
#pragma warning restore 0169

        public unsafe CalculationTypeEditor(IMeshRefineManager.IEditableCalculationType* nativeModel) : base(nativeModel)
        {
            this.m_AssignValueCommand = new RelayParameterizedCommand(this.OnAssignValueCommand);
            // The base constructor has already run and registered the EnterKeyCommand destroyer,
            // so this destroyer runs second during disposal.
            this.RegisterPropertyDestroyer(this.DestroyAssignValueCommandProperty);
        }

        /// <summary>The record holds the native value, the enum's number.</summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<MeshRefineManagerViewModel.CalculationType> collection, NativeInterop.NativeRecord80* spValue)
        {
            // The cast does no range check, so a number with no matching member is still added as
            // an undefined enum value.
            collection.Add((MeshRefineManagerViewModel.CalculationType)(*spValue->Value));
        }

        protected override unsafe void RemoveCollectionValue(ObservableCollection<MeshRefineManagerViewModel.CalculationType> collection, NativeInterop.NativeRecord80* spValue)
        {
            // Removes the first equal entry; a value that is not in the collection leaves it
            // unchanged.
            collection.Remove((MeshRefineManagerViewModel.CalculationType)(*spValue->Value));
        }

        [Browsable(false), DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand command1 = this.m_AssignValueCommand;
            // The field is cleared before the notice, so listeners that re-read the property get
            // null instead of a command that is about to be disposed.
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable1 = command1 as IDisposable;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Overriding with an auto-property gives this class its own backing field, so the base's
        /// m_Value is no longer read or written through Value.
        /// </summary>
        public override MeshRefineManagerViewModel.CalculationType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here. It throws ArgumentNullException for null and
            // ArgumentException for text that names no member. A numeric string such as "7" parses
            // even if no member has that number.
            this.Value = (MeshRefineManagerViewModel.CalculationType) Enum.Parse(typeof(MeshRefineManagerViewModel.CalculationType), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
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
