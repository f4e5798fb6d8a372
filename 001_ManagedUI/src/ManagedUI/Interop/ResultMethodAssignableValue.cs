/*
 * Adds to the ResultMethod editable value a command that sets Value from a string, parsed as an
 * enum member name or number and stored through the overridden Value. The constructor registers
 * the command as a property destroyer, so base disposal clears and disposes it along with the
 * inherited Enter command. The two collection hooks turn a native record's target into an enum
 * value for the observable lists.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using DrabeVex.ViewModels;
    using NativeInterop;

    public class ResultMethodAssignableValue : ResultMethodEditableValue
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        public unsafe ResultMethodAssignableValue(global::IMeshDecimationManager.IEditableResultMethod* nativeModel) : base(nativeModel)
        {
            // The command passes its string parameter to OnAssignValueCommand, and registering the
            // destroyer right after means disposal undoes this assignment.
            m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// This auto-property has its own storage, so writes here never reach the base field, but
        /// the base DebuggerDisplay still reads it through the virtual call.
        /// </summary>
        public override DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse throws on a null or unknown name, and a numeric string such as "3" yields
            // that value even when no member is defined for it.
            Value = ((DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod)Enum.Parse(typeof(DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod), value));
            GC.KeepAlive(this);
        }

        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> collection, NativeRecord70* spValue)
        {
            collection.Add((DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod)(*spValue->Target));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod> collection, NativeRecord70* spValue)
        {
            // Remove drops the first equal entry and does nothing if none is present, while Add
            // above keeps duplicates.
            collection.Remove((DrabeVex.ViewModels.MeshDecimationManagerViewModel.ResultMethod)(*spValue->Target));
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get { return this.m_AssignValueCommand; }
        }

        private void DestroyAssignValueCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = this.m_AssignValueCommand;
            // The field is cleared before the notice, so listeners that read the property get null
            // rather than the command about to be disposed.
            this.m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            System.IDisposable disposable = command as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void MarkDisposed()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    MarkDisposed();
                }
                finally
                {
                    // This runs in finally so the base cleanup happens even if marking throws.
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
