/*
 * Exposes OK, Apply, Cancel and Help commands to a bound dialog. When one runs, it forwards to a
 * call on the native model pointer that the base view model provides. Each command is created in
 * the constructor and paired at once with a destroyer method. Each destroyer clears its field,
 * raises PropertyChanged for that name, and then disposes the old command if it is IDisposable.
 * The dispose override only sets its own flag and always passes the disposing value on to the base
 * class.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using QuameFen.MVVM;


namespace DrabeVex.ViewModels
{
    public class StandardDialogViewModel : ManagedUI.Interop.SurfaceDeviationViewModelBase, IDisposable
    {
        #region - Dispose -

        /// <summary>
        /// The finally blocks make sure base.Dispose runs with the same disposing value even if the
        /// step before it throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose (bool disposing)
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

        #endregion - Dispose -

        #region - Interface -

        #endregion - Interface -

        #region - Variables -

        private bool m_IsDisposed = false;
        /// <summary>
        /// A command field becomes null once its destroyer has run, and from then on its getter
        /// returns null.
        /// </summary>
        private ICommand m_CancelCommand;
        private ICommand m_OKCommand;
        private ICommand m_HelpCommand;
        private ICommand m_ApplyCommand;
        #endregion - Variables -

        /// <summary>
        /// Creates the OK, Apply, Cancel and Help commands over the deviation analysis manager.
        /// </summary>
        public unsafe StandardDialogViewModel(ISurfaceToSurfaceDeviationAnalysisManager* nativeModel) : base(nativeModel)
        {
            // Each lambda reads RawNativeModel when the command executes, not when it is built, so
            // it calls through whatever pointer the base returns at that moment. The destroyer is
            // registered right after each command so that every command has one.
            m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }
    
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand { get { return m_OKCommand; } }
    
        /// <summary>
        /// The order matters: the field is cleared and the change is raised before disposal.
        /// Bindings therefore re-read the property and drop the old command before it is disposed.
        /// The m_InPropertyDestroyer flag is set first and is not reset here.
        /// </summary>
        private void DestroyOKCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_OKCommand;
            m_OKCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("OKCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            // Only commands that implement IDisposable are disposed; any other command is simply
            // dropped.
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the destroyer has finished using its fields.
            GC.KeepAlive(this);
        }
    
        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand { get { return m_ApplyCommand; } }
    
        private void DestroyApplyCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_ApplyCommand;
            m_ApplyCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("ApplyCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
    
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public System.Windows.Input.ICommand CancelCommand { get { return m_CancelCommand; } }
    
        private void DestroyCancelCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_CancelCommand;
            m_CancelCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("CancelCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
    
        [Browsable(false)]
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand { get { return m_HelpCommand; } }
    
        private void DestroyHelpCommandProperty ()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand property = m_HelpCommand;
            m_HelpCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("HelpCommand");
    
            // Support an IDisposable property.
            IDisposable disposable = property as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
