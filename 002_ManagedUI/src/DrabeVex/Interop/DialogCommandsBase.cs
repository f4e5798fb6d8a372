/*
 * Wraps a native IWireframeTrimToEntitiesManager's OK, Apply, Cancel and Help operations as four
 * bindable ICommand properties. The constructor builds one ActionCommand per button, and each
 * command calls the matching native method through RawNativeModel when it runs. Every property
 * uses the same setter steps. For a non-null value it first registers a callback with
 * RegisterCommandDestroyer. It then swaps the field, raises PropertyChanged, and disposes the
 * replaced command if it is IDisposable. Disposal itself is left to the base class.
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
    public class DialogCommandsBase : NotifyingTrimEntitiesViewModel, IDisposable
    {
        #region Command Properties

        private ICommand m_OKCommand;
        [DisplayName("OK")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get => m_OKCommand;
            // The callback passed to RegisterCommandDestroyer writes back through this same
            // setter, so any value the base class later hands it goes through the same swap,
            // notify and dispose steps.
            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer(val => this.OKCommand = val);
                // This is a reference comparison. Assigning the current command again raises no
                // notification and disposes nothing, but the registration above has already run.
                if (m_OKCommand != value)
                {
                    var tempPropVar = m_OKCommand;
                    m_OKCommand = value;
                    // Listeners hear about the new command before the old one is disposed, so a
                    // control that rereads the property on this notice gets the new command, not
                    // the disposed one.
                    this.RaisePropertyChanged("OKCommand");
                    (tempPropVar as IDisposable)?.Dispose();
                }
                // Keeps this instance reachable until the setter returns.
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
                    this.RegisterCommandDestroyer(val => this.ApplyCommand = val);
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
                    this.RegisterCommandDestroyer(val => this.CancelCommand = val);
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
                    this.RegisterCommandDestroyer(val => this.HelpCommand = val);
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

        public unsafe DialogCommandsBase(IWireframeTrimToEntitiesManager* nativeModel) : base(nativeModel)
        {
            // The lambdas read RawNativeModel each time a command runs, not at construction, so
            // they act on whatever pointer the base class returns at that moment.
            this.OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            this.ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
        }

        #region Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion Destructor
    }
}
