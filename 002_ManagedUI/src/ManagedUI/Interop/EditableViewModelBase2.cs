/*
 * Abstract base for editable line direction view models. NativeViewModelBase3 holds the native
 * pointer; this class adds EnterKeyCommand, which calls the native EnterKey, plus a virtual Value
 * and several state flags. Value and the flags are plain managed storage: setting them raises no
 * PropertyChanged and does not reach the native model.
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

    public unsafe abstract class EditableViewModelBase2 : NativeViewModelBase3, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Starts as Defined, the enum's zero value, until Value is assigned.
        /// </summary>
        private DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod _Value;

        protected EditableViewModelBase2(global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel at execution time, so it uses whatever pointer the
            // base wrapper holds then.
            EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EnterKey());
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }

            private set
            {
                // Registers this setter so ReleaseBindings in NativeViewModelBase3 can reset
                // EnterKeyCommand to null and dispose the old command.
                if (value != null)
                    RegisterCommandDestroyer(x => EnterKeyCommand = x);
                var oldValue = m_EnterKeyCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
        }

        /// <summary>
        /// AssignValueViewModel overrides this with its own auto-property, so for that type _Value
        /// is bypassed.
        /// </summary>
        public virtual DrabeVex.Interop.WireframeModifyVectorManagerViewModel.LineDirectionMethod Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// These flags all start false and nothing in this class changes them.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

    }
}
