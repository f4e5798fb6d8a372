/*
 * Wraps a native dialog manager in the four standard dialog buttons, OK, Apply, Cancel and Help,
 * as commands a view can bind to. The constructor builds each command as a lambda that reaches the
 * native object through RawNativeModel when it runs, not when it is built. Every command setter
 * has the same shape. A non-null value adds a destroyer to the base class that later sets the
 * property back to null, and a changed value is stored and announced before the old command is
 * disposed. Disposal is forwarded to the base class, whose teardown runs those destroyers.
 */
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;
using MCCoreBase.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex.Interop
{
    public class DialogViewModel3 : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing fields, written only through the private setters so each change is announced and
        /// the replaced command disposed.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Runs after the ViewModelBase constructor has created the smart pointers and the
        /// destroyer list, which the setters below rely on. These four are registered first, so the
        /// base teardown nulls them before any command a derived class adds.
        /// </summary>
        public unsafe DialogViewModel3(IFileMergePatternManager* nativeModel) : base(nativeModel)
        {
            // The lambda dereferences RawNativeModel on each execution, so it uses whatever
            // pointer the smart pointer holds at that moment.
            OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
        }

        /// <summary>
        /// Browsable(false) keeps the command out of designer and property-grid listings that
        /// filter on browsability.
        /// </summary>
        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            private set
            {
                // Only a real command registers a destroyer, so the teardown call with null adds
                // none. Assigning a non-null value twice registers two destroyers; the second
                // finds the field already null and does nothing.
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.OKCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_OKCommand;
                // Interface references compare by identity, so re-assigning the same command
                // raises no event and disposes nothing.
                if (previous != value)
                {
                    ICommand command = previous;
                    // The field is replaced and listeners are told before the old command is
                    // disposed, so a binding that refreshes on the event already sees the new
                    // value.
                    this.m_OKCommand = value;
                    this.RaisePropertyChanged("OKCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.ApplyCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_ApplyCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_ApplyCommand = value;
                    this.RaisePropertyChanged("ApplyCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.CancelCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_CancelCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [Browsable(false)]
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.HelpCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_HelpCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the same flag. Only the disposing path reaches the base
            // teardown that nulls the commands, since ViewModelBase does nothing for false.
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
            {
                base.Dispose(false);
            }
        }
    }
}
