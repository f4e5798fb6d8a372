/*
 * Exposes four dialog buttons to WPF bindings as ICommand properties over the native
 * translate-to-plane manager pointer that the base class holds. Each command forwards to the
 * matching native call (OK, Apply, Cancel or Help), and reads RawNativeModel only when it runs.
 * The constructor registers one destroyer per command with the base. The base's disposal runs
 * these destroyers in registration order; each one nulls its field, announces the change and
 * disposes the old command if it is disposable.
 */
using System;
using System.ComponentModel;
using ManagedUI.Interop;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using NativeInterop;
using System.Windows;
using DrabeVex;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public class XformTranslateDialogViewModel : InteropViewModelBase2, IDisposable
    {
        #region Private Fields ===========================================
        bool m_IsDisposed;
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;
        #endregion

        /// <summary>
        /// The lambdas capture this, not the pointer, so every execution reads RawNativeModel
        /// through the base's handle. Registering each destroyer right after its command gives the
        /// order OK, Apply, Cancel, Help, which is the order the base invokes them in.
        /// </summary>
        public unsafe XformTranslateDialogViewModel(IXformTranslateToPlaneManager* nativeModel) : base(nativeModel)
        {
            m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }


        private void CheckForDestroyedProperties()
        {
        }


        #region Public Properties ========================================
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }
 
        /// <summary>
        /// The field is nulled before the notice, so a binding that re-reads OKCommand gets null.
        /// Disposal comes last, so listeners reacting to the notice never receive a disposed
        /// object. The other three destroyers follow the same order.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }
 
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [Browsable(false)]
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }
 
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }
 
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (spProperty as IDisposable)?.Dispose();
        }


        #endregion



        #region IDisposable
        /// <summary>
        /// With disposing true, the local flag is set and the finally hands off to
        /// base.Dispose(true) even if that step throws, so the destroyers still run and the handles
        /// are still disposed. With false, the base does nothing, because its body acts only when
        /// disposing is true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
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
        #endregion IDisposable

    }
}
