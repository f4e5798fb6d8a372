/*
 * Line direction editor whose AssignValueCommand takes a string parameter, parses it into a
 * LineDirectionMethod and stores it in Value. The native pointer and EnterKeyCommand come from
 * EditableViewModelBase2. This class adds the assign command and overrides Value with an
 * auto-property, which has its own backing field and raises no PropertyChanged.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using System.Windows.Input;

    public unsafe class AssignValueViewModel : EditableViewModelBase2
    {
        private ICommand m_AssignValueCommand;

        public AssignValueViewModel(global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* nativeModel) : base(nativeModel)
        {
            // The relay command hands its parameter to OnAssignValueCommand, which expects a
            // string.
            AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }

            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(x => AssignValueCommand = x);
                var oldValue = m_AssignValueCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Unlike the other overrides, the non-disposing path calls the base directly without a
            // try/finally.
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
                base.Dispose(false);
        }

        public override DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod Value { get; set; }

        void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and also accepts numbers: "Defined" gives 0 and "1"
            // gives Opposite. An unknown name throws ArgumentException and null throws
            // ArgumentNullException, in both cases before Value is assigned.
            Value = (DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod)Enum.Parse(DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod.Defined.GetType(), value);
            GC.KeepAlive(this);
        }
    }
}
