/*
 * Adds the OK, Apply, Cancel and Help dialog buttons as bindable commands on top of the orient
 * view-model base. The constructor builds each command as an ActionCommand that calls the matching
 * method on the native manager, and registers a destroyer for it with the base. When the base is
 * disposed it runs those destroyers in registration order. Each one clears its field, tells
 * bindings the property changed and disposes the old command, all before the base releases the
 * native handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;


namespace DrabeVex.ViewModels
{
    public class DialogViewModelBase : SurfaceNormalOrientViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing fields for the four getters; each becomes null once its destroyer has run, so a
        /// late binding read returns null.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public unsafe DialogViewModelBase(ISurfaceNormalOrientManager* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel only when the command executes, so each click goes
            // through the handle's current pointer rather than one captured here.
            this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            // Registration order is run order: on dispose these run as OK, Apply, Cancel, Help,
            // and any destroyers a subclass registers afterwards run after them.
            this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
            this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
            this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
        }

        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Clears the field before raising PropertyChanged, so a listener that re-reads OKCommand
        /// gets null. The old command is disposed only after listeners were told. The cast makes a
        /// null field, or a command without IDisposable, a no-op. The Apply, Cancel and Help
        /// destroyers below follow the same three steps.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = direct as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = direct as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = direct as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var direct = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = direct as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        #region Disposable Support
        /// <summary>
        /// Private to this level; the base and each subclass keep their own flag of the same name.
        /// </summary>
        bool m_IsDisposed;

        /// <summary>
        /// Marks this level and then calls base.Dispose from finally, so destroyers and the native
        /// handle are still released if the try block throws; with disposing false only the base is
        /// reached, and the shown base does nothing on that path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([In][MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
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
        #endregion
    }
}
