/*
 * Adds to the editable entity-method view model a parameterised command that sets Value from the
 * name of an EntityMethod member. The command is created in the constructor and stored through a
 * setter that registers a teardown callback with the base, as the other command properties do.
 * Value is redeclared as an auto-property, so reads and writes on this type use its own storage
 * and not the base field.
 */
using DrabeVex.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public class AssignableEntityMethodViewModel : EditableEntityMethodViewModelBase
    {
        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }

            // A non-null value registers a callback that later assigns null. A changed value
            // raises PropertyChanged before the old command is disposed.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                ICommand assignValueCommand = m_AssignValueCommand;
                if (assignValueCommand != value)
                {
                    ICommand v_ = assignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposable = (v_ as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This auto-property overrides both base accessors, so the base's mValue field is never
        /// read or written through Value on this type, and no change event is raised.
        /// </summary>
        public override DrabeVex.Interop.MeshFillHolesManagerViewModel.EntityMethod Value
        {
            get;
            set;
        }

        private ICommand m_AssignValueCommand;

        public unsafe AssignableEntityMethodViewModel(IMeshFillHolesManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            this.AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(this.OnAssignValueCommand);
        }

        private void InitCommands()
        {
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here, and Modify.GetType() supplies the EntityMethod enum
        /// type. "Modify" yields EntityMethod.Modify. An unknown name throws ArgumentException and
        /// null throws ArgumentNullException. A numeric string such as "0" is accepted and cast
        /// even if no member has that value.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            Value = (MeshFillHolesManagerViewModel.EntityMethod)Enum.Parse(MeshFillHolesManagerViewModel.EntityMethod.Modify.GetType(), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The non-disposing path calls base.Dispose(false) directly. Both paths end in the base
        /// chain, which does nothing when disposing is false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
