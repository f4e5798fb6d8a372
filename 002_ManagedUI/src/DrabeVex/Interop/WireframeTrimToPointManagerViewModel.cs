/*
 * Adds the result-mode setting for a native IWireframeTrimToPointManager to the dialog commands
 * from DialogCommandsViewModel2. CreateResultBy maps the native integer field to ResultMethod, and
 * EnumCreateResultByCommand sets it from a string parameter. The command's setter joins
 * ViewModelBase2's command destroyer, so Dispose(true) clears it along with OK, Apply, Cancel and
 * Help.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public partial class WireframeTrimToPointManagerViewModel : DialogCommandsViewModel2
    {
        #region Constructor
        public unsafe WireframeTrimToPointManagerViewModel(IWireframeTrimToPointManager* nativeModel) : base(nativeModel)
        {
            this.EnumCreateResultByCommand = new RelayParameterizedCommand(this.OnEnumCreateResultByCommand);
        }
        #endregion Constructor

        #region Command Properties

        private ICommand m_EnumCreateResultByCommand;
        [System.ComponentModel.DisplayName("EnumCreateResultBy")]
        public ICommand EnumCreateResultByCommand
        {
            get => m_EnumCreateResultByCommand;
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => 
                        this.EnumCreateResultByCommand = val);
                if (m_EnumCreateResultByCommand != value)
                {
                    var tempPropVar = m_EnumCreateResultByCommand;
                    m_EnumCreateResultByCommand = value;
                    this.RaisePropertyChanged("EnumCreateResultByCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        #endregion Command Properties

        public unsafe ResultMethod CreateResultBy
        {
            // The cast has no range check, and only 0 and 1 have names.
            get => (ResultMethod)this.RawNativeModel->CreateResultBy;
            set
            {
                this.RawNativeModel->CreateResultBy = (int)value;
                // Notifies on every assignment, including repeats of the same value.
                this.RaisePropertyChanged("CreateResultBy");
            }
        }

        #region Command Methods
        void OnEnumCreateResultByCommand(string value)
        {
            // "Break" or "1" stores 1 in the native field. An unrecognised or differently cased
            // name throws before CreateResultBy is touched.
            this.CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            GC.KeepAlive(this);
        }

        #endregion Command Methods

        public enum ResultMethod
        {
            Trim = 0,
            Break = 1,
        }

        private bool m_IsDisposed;

        #region Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path touches managed fields. The finalizer path defers straight
            // to the base, where Dispose(false) does nothing.
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
                if (!m_IsDisposed)
                    m_IsDisposed = true;
            }
            finally
            {
                // Kept in finally so ViewModelBase2 still clears the commands and releases the
                // native handles.
                base.Dispose(true);
            }
        }
        #endregion Destructor
    }
}
