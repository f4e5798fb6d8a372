/*
 * The smoothing-method editable value supplies the hooks that turn native collection entries into
 * SmoothingMethod values. It adds AssignValueCommand, which parses a string into Value. The
 * collections and observers are kept by EditableValueBase3. This class only decides how each
 * native entry maps to an enum value and whether it is added or removed. Its Value override is an
 * auto-property with its own storage, so the base field m_Value is bypassed, and DebuggerDisplay
 * in the base reads this override.
 */
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    public partial class EditableSmoothingValue : EditableValueBase3
    {
        bool m_IsDisposed;
        System.Windows.Input.ICommand m_AssignValueCommand;

        private void DisposeManagedResources()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [Browsable(false), DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get => this.m_AssignValueCommand;
        }

        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var oldVal = m_AssignValueCommand;
            m_AssignValueCommand = null;

            RaisePropertyChanged("AssignValueCommand");

            if (oldVal is System.IDisposable d)
                d.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Because this override has its own backing field, base m_Value is never set through Value
        /// on this type.
        /// </summary>
        public override MeshFillHolesManagerViewModel.SmoothingMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // A numeric string such as "1" parses even when no member has that value. An unknown
            // name throws, and Value keeps its old value.
            this.Value = (MeshFillHolesManagerViewModel.SmoothingMethod)Enum.Parse(typeof(MeshFillHolesManagerViewModel.SmoothingMethod), value);
            GC.KeepAlive(this);
        }

        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> collection, NativeInterop.NativeRecord76* spValue)
        {
            // The cast from the number at spValue->Target does not check that it is a defined
            // member, so any number is added as it stands.
            collection.Add((MeshFillHolesManagerViewModel.SmoothingMethod)(*spValue->Target));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<MeshFillHolesManagerViewModel.SmoothingMethod> collection, NativeInterop.NativeRecord76* spValue)
        {
            // ObservableCollection.Remove removes only the first equal entry. If no entry matches,
            // it returns false and leaves the collection unchanged.
            collection.Remove((MeshFillHolesManagerViewModel.SmoothingMethod)(*spValue->Target));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // Being in the finally block, the base dispose still runs if the local step
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
