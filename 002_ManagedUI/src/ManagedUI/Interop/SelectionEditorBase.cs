/*
 * A base editor for a selection-type value. It keeps the value in a plain field, exposes flags for
 * enabled, lock, syntax-error and has-value state, and holds an enter-key command. The command
 * setter registers a destroyer on non-null assignment, notifies on change and disposes the command
 * it replaced. The value and flags raise no change notification. Dispose adds nothing of its own
 * and always passes on to EditableValueBase.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.Interop;

namespace ManagedUI.Interop
{
    public abstract class SelectionEditorBase : EditableValueBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }

            // The new command is stored, EnterKeyCommand is raised, and then the old command is
            // disposed if it is IDisposable. Assigning null is how a destroyer clears the
            // property.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand now = m_EnterKeyCommand;
                if (now != value)
                {
                    ICommand command = now;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private MeshDecimationManagerViewModel.SelectionType m_Value;

        /// <summary>
        /// AssignValueEditor overrides this with an auto-property, and in that type m_Value is
        /// bypassed.
        /// </summary>
        public virtual MeshDecimationManagerViewModel.SelectionType Value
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
        /// These are auto-properties, so setting them raises no PropertyChanged and bound targets
        /// are not told of changes.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Nothing extra is released here. Both branches pass disposing on to the base
            // unchanged.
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
