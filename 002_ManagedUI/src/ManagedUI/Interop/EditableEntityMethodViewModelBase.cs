/*
 * An abstract view model for one editable entity-method field, backed by a native
 * IEditableEntityMethod pointer. It adds an EnterKey command that calls straight into the native
 * object, a virtual Value kept in a managed field, and flag properties for enabled, lock,
 * syntax-error and has-value state. The command uses the same register-and-swap setter as the
 * other command properties, so base teardown sets it to null and disposes it. The flags and Value
 * raise no change notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public abstract class EditableEntityMethodViewModelBase : NativeValidatedViewModelBase, System.IDisposable
    {
        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }

            // A non-null value registers a teardown callback; a different value replaces the
            // field, raises PropertyChanged and then disposes the old command.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand enterKeyCommand = this.m_EnterKeyCommand;
                if (enterKeyCommand != value)
                {
                    ICommand v_ = enterKeyCommand;
                    this.m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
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
        /// This is virtual so that a subclass can replace the storage. Here it only reads and
        /// writes mValue, without notifying bindings or the native model.
        /// </summary>
        public virtual DrabeVex.Interop.MeshFillHolesManagerViewModel.EntityMethod Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                this.mValue = value;
            }
        }

        /// <summary>
        /// MarshalAs U1 gives these accessors one-byte boolean marshalling. None of these flags
        /// raise PropertyChanged or reach the native model.
        /// </summary>
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;

            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        private ICommand m_EnterKeyCommand;

        private DrabeVex.Interop.MeshFillHolesManagerViewModel.EntityMethod mValue;

        /// <summary>
        /// RawNativeModel is read when the command runs, so EnterKey reaches the pointer the base
        /// handle holds at that time.
        /// </summary>
        protected unsafe EditableEntityMethodViewModelBase(IMeshFillHolesManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            this.EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->EnterKey());
        }

        private void InitCommands()
        {
        }

        private void Init()
        {
        }

        /// <summary>
        /// Forwards the flag unchanged in both branches. Cleanup of commands and native handles
        /// lives in NativeValidatedViewModelBase.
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
}
