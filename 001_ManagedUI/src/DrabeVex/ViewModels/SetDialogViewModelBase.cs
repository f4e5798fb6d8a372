/*
 * Exposes OK, Apply, Cancel and Help command properties over the normal-set view-model base. Each
 * getter returns its backing field as it stands. Each destroyer clears that field, raises
 * PropertyChanged under the property's name and then disposes the old command if it implements
 * IDisposable. Dispose marks this level and then passes the same flag on to the base, whose
 * Dispose(true) runs the registered destroyers before freeing the observer and native handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;


namespace DrabeVex.ViewModels
{
    public class SetDialogViewModelBase : SurfaceNormalSetViewModelBase, IDisposable
    {
        /// <summary>
        /// Read directly by the getters; a destroyer sets its field to null before notifying.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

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
        /// Nulling first means a listener reacting to the notification reads null. Disposal comes
        /// last, so the old command is still intact while handlers run. A null field makes the cast
        /// null and skips disposal.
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

        /// <summary>
        /// Same order as the OK destroyer: clear, notify, then dispose.
        /// </summary>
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
        bool m_IsDisposed;

        /// <summary>
        /// The finally block makes base.Dispose run with the same flag even if marking this level
        /// throws; on the disposing-false path the try block is empty and only the base is called.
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
