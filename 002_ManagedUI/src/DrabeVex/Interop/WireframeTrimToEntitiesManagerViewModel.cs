/*
 * Adds the trim-mode settings for a native IWireframeTrimToEntitiesManager on top of the shared
 * dialog commands. Method maps the native integer field to the TrimMethod enum. SetMethodCommand
 * lets a view pick a mode by passing the enum name as a string. Trim wraps the native Trim field
 * in an EditableBoolViewModel, which is registered for teardown in the same way as the commands.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public partial class WireframeTrimToEntitiesManagerViewModel : DialogCommandsBase
    {
        #region Constructor
        public unsafe WireframeTrimToEntitiesManagerViewModel(IWireframeTrimToEntitiesManager* nativeModel) : base(nativeModel)
        {
            this.SetMethodCommand = new RelayParameterizedCommand(this.OnSetMethodCommand);
            // Passes the address of the native object's Trim field, so the EditableBoolViewModel
            // works on native storage rather than on a copied value.
            this.Trim = new EditableBoolViewModel(&nativeModel->Trim);
        }
        #endregion Constructor

        #region Command Properties

        private ICommand m_SetMethodCommand;
        [System.ComponentModel.DisplayName("SetMethod")]
        public ICommand SetMethodCommand
        {
            get => m_SetMethodCommand;
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => this.SetMethodCommand = val);
                if (m_SetMethodCommand != value)
                {
                    var tempPropVar = m_SetMethodCommand;
                    m_SetMethodCommand = value;
                    this.RaisePropertyChanged("SetMethodCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        #endregion Command Properties
        #region Properties

        public EditableBoolViewModel Trim
        {
            get => m_Trim;
            private set
            {
                if (value != null)
                    this.RegisterPropertyDestroyer( setter: val => this.Trim = val);
                EditableBoolViewModel tempPropVar;
                if (m_Trim != value)
                {
                    tempPropVar = m_Trim;
                    m_Trim = value;
                    this.RaisePropertyChanged("Trim");
                    ((IDisposable)tempPropVar)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe TrimMethod Method
        {
            // This is a plain cast: a native value outside 0 to 3 comes back as an unnamed
            // TrimMethod value rather than as an error.
            get => (TrimMethod)this.RawNativeModel->Method;
            set
            {
                this.RawNativeModel->Method = (int)value;
                // Raised on every set, even when the value is unchanged.
                this.RaisePropertyChanged("Method");
            }
        }
        #endregion Properties

        #region Command Methods
        void OnSetMethodCommand(string value)
        {
            // Enum.Parse here is case-sensitive and also accepts numeric text, so "Trim2Entities"
            // and "2" both store 2 in the native Method field. An unknown name throws
            // ArgumentException and a null parameter throws ArgumentNullException; in both cases
            // Method is left unchanged.
            this.Method = (TrimMethod)Enum.Parse(typeof(TrimMethod), value);
            GC.KeepAlive(this);
        }

        #endregion Command Methods
        public enum TrimMethod
        {
            Auto = 0,
            Trim1Entity = 1,
            Trim2Entities = 2,
            Trim3Entities = 3,
        }

        #region Properties Fields

        private bool m_IsDisposed;

        private EditableBoolViewModel m_Trim;

        #endregion Properties Fields
        #region Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finalizer path goes straight to the base class without touching managed state.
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
                // Called in finally so the base teardown runs whether or not the try block
                // completes.
                base.Dispose(true);
            }
        }
        #endregion Destructor
    }
}
