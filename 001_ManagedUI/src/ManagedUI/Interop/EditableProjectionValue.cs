/*
 * A projection-type editable value adds AssignValueCommand, which parses a string into the
 * ProjectionType enum and stores it in Value. DestroyAssignValueCommandProperty clears the
 * command, notifies listeners and then disposes the old command. Dispose runs the local flag step
 * first and then always reaches the base class dispose.
 */
using ManagedUI.Interop;
using DrabeVex.ViewModels;
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    public class EditableProjectionValue : ProjectionValueViewModel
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

        [DisplayName("AssignValueCommand"), Browsable(false)]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get => this.m_AssignValueCommand;
        }

        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var oldVal = m_AssignValueCommand;
            m_AssignValueCommand = null;

            // Raised after the field is nulled, so listeners read null. It also comes before
            // Dispose, so bound views drop the command before it is torn down.
            RaisePropertyChanged("AssignValueCommand");

            if (oldVal is System.IDisposable d)
                d.Dispose();

            GC.KeepAlive(this);
        }

        public override MeshFillHolesManagerViewModel.ProjectionType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse accepts a member name or a numeric string. An unknown name throws
            // ArgumentException and null throws ArgumentNullException, so Value is left unchanged
            // in both cases.
            this.Value = (MeshFillHolesManagerViewModel.ProjectionType)Enum.Parse(typeof(MeshFillHolesManagerViewModel.ProjectionType), value);
            GC.KeepAlive(this);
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
                    // The finally block makes sure the base class dispose runs even if the local
                    // step throws.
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
