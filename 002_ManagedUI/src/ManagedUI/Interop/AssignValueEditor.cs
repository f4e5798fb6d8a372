/*
 * Holds a selection-type value and an assign-value command for an editor. A string argument is
 * parsed into the SelectionType enum and stored as Value. The command property replaces and then
 * disposes its old command. Disposal passes straight to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.Interop;

namespace ManagedUI.Interop
{
    public class AssignValueEditor : SelectionEditorBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }

            // A non-null assignment registers a destroyer that can later set this property back to
            // null. Assigning null registers nothing. The old command is disposed only when it is
            // a different instance, and only after the field holds the new one and the change
            // event has gone out. Re-assigning the current command keeps it alive.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                ICommand now = m_AssignValueCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An auto-property override has its own backing field, so Value no longer reads or writes
        /// the base class's storage.
        /// </summary>
        public override MeshDecimationManagerViewModel.SelectionType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive. "Facets" gives Facets, "1" gives Facets, "facets"
            // throws ArgumentException and null throws ArgumentNullException.
            Value = (MeshDecimationManagerViewModel.SelectionType)System.Enum.Parse(typeof(MeshDecimationManagerViewModel.SelectionType), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            base.Dispose(false);
        }
    }
}
