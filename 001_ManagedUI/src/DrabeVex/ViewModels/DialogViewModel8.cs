/*
 * Wraps a native dialog model for data binding with four commands: OK, Apply, Cancel and Help,
 * each forwarding to the native call of the same name. The constructor creates each command and
 * registers a matching destroyer with the base class. When the base Dispose(true) runs, those
 * destroyers clear each command field, announce the change to bindings and dispose the old
 * command. This class disposes no native handle itself; it only keeps a local disposed flag and
 * hands off to the base Dispose.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public class DialogViewModel8 : InteropViewModelBase, IDisposable
    {
        /// <summary>
        /// Set to true by Dispose(true) and by DataContextDestroyers; the base class keeps its own
        /// separate flag.
        /// </summary>
        bool m_IsDisposed;
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        public unsafe DialogViewModel8(global::IXformOffsetEntityManager* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel when the command executes, not at construction, so
            // it calls through whatever pointer the base handle holds at that moment.
            this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            // Registering right after creating the field ties the command's lifetime to base
            // disposal; the base skips a destroyer that is already registered.
            this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
            this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
            this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
        }

        void DataContextDestroyers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        void RegisterPropertyGenerators()
        {
        }
        #region Properties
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
        /// The field is nulled before PropertyChanged is raised, so a binding that re-reads
        /// OKCommand gets null rather than a command about to be disposed. The dispose comes last,
        /// and only if the command implements IDisposable.
        /// </summary>
        void DestroyOKCommandProperty()
        {
            // This flag belongs to the base class and is set before the change notice goes out, so
            // anything that reads it during PropertyChanged sees true.
            m_InPropertyDestroyer = true;
            var value = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (value as IDisposable)?.Dispose();
            // Keeps this instance reachable until the old command has been disposed.
            GC.KeepAlive(this);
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
        /// Uses the same null, notify, dispose order as DestroyOKCommandProperty, applied to
        /// ApplyCommand.
        /// </summary>
        void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        /// <summary>
        /// Uses the same teardown order for CancelCommand.
        /// </summary>
        void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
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
        /// <summary>
        /// Uses the same teardown order for HelpCommand.
        /// </summary>
        void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        #endregion
        /// <summary>
        /// The finally makes sure the base Dispose, which runs the registered destroyers and frees
        /// both native handles, still runs if the code above throws. With disposing false, nothing
        /// happens here and the base does nothing either.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
