/*
 * Exposes the OK, Apply, Cancel and Help operations of a native IWireframeTrimToPointManager as
 * four ICommand properties for binding. The constructor creates one ActionCommand per operation,
 * which calls the native method through RawNativeModel. Given a non-null command, each property
 * setter adds a callback to ViewModelBase2's combined command destroyer. When
 * ViewModelBase2.Dispose(true) invokes that destroyer with null, each callback runs its setter
 * again: it clears the field, raises PropertyChanged and disposes the old command if it implements
 * IDisposable.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public class DialogCommandsViewModel2 : ViewModelBase2, IDisposable
    {
        #region Command Properties

        private ICommand m_OKCommand;
        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get => m_OKCommand;
            private set
            {
                // Each non-null assignment adds one more callback to the multicast delegate, so
                // this class's constructor leaves one entry per command property.
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => this.OKCommand = val);
                // On the dispose path the value is null, so the registration above is skipped and,
                // if a command is set, this branch clears it.
                if (m_OKCommand != value)
                {
                    var tempPropVar = m_OKCommand;
                    m_OKCommand = value;
                    // The notification comes before disposal, so bindings switch away from the old
                    // command before it is torn down.
                    this.RaisePropertyChanged("OKCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                // Holds this instance alive until the setter finishes.
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ApplyCommand;
        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get => m_ApplyCommand;
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => this.ApplyCommand = val);
                if (m_ApplyCommand != value)
                {
                    var tempPropVar = m_ApplyCommand;
                    m_ApplyCommand = value;
                    this.RaisePropertyChanged("ApplyCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_CancelCommand;
        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get => m_CancelCommand;
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => this.CancelCommand = val);
                if (m_CancelCommand != value)
                {
                    var tempPropVar = m_CancelCommand;
                    m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_HelpCommand;
        [Browsable(false)]
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get => m_HelpCommand;
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(setter: val => this.HelpCommand = val);
                if (m_HelpCommand != value)
                {
                    var tempPropVar = m_HelpCommand;
                    m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        #endregion Command Properties

        public unsafe DialogCommandsViewModel2(IWireframeTrimToPointManager* nativeModel) : base(nativeModel)
        {
            // The commands capture this rather than the pointer, so each execution reads
            // RawNativeModel afresh from the handle held by ViewModelBase2.
            this.OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            this.ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
        }

        #region Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Adds no cleanup of its own; the commands are cleared by the destroyer call in
            // ViewModelBase2.
            base.Dispose(disposing);
        }
        #endregion Destructor
    }
}
