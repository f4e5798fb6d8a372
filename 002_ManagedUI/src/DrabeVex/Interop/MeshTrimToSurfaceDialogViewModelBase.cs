/*
 * Binds the dialog's OK, Apply, Cancel and Help buttons to the native trim-to-surface manager by
 * wrapping each call in an ActionCommand. Each command property's private setter registers a
 * destroyer with the base class, stores the new command, raises PropertyChanged and then disposes
 * the replaced command if it implements IDisposable. When the base class is disposed it calls the
 * combined destroyers with null. That runs these same setters, which clear every command and
 * dispose the old ones.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public class MeshTrimToSurfaceDialogViewModelBase : NativeModelViewModelBase, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public unsafe MeshTrimToSurfaceDialogViewModelBase(IMeshTrimToSurfaceManager* nativeModel) : base(nativeModel)
        {
            // The lambdas read RawNativeModel when the command executes, not when it is built, so
            // each call goes to whatever pointer the base wrapper holds at that moment.
            OKCommand = new ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => RawNativeModel->Help());
        }

        /// <summary>
        /// Browsable(false) keeps the command out of a property grid that expands this object
        /// through the base class's ExpandableObjectConverter.
        /// </summary>
        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {
                // Only non-null values register a destroyer, so the null assignment that the
                // destroyer itself makes during disposal adds no new entry.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                ICommand oldCommand = m_OKCommand;
                // Comparison is by reference: reassigning the same instance raises no event and
                // disposes nothing.
                if (oldCommand != value)
                {
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // The old command is disposed after PropertyChanged, so bindings have already
                    // moved to the new value; the as-cast skips commands that are not disposable.
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same register, swap, notify and dispose pattern as OKCommand.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }
                ICommand oldCommand = m_ApplyCommand;
                if (oldCommand != value)
                {
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OKCommand.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                ICommand oldCommand = m_CancelCommand;
                if (oldCommand != value)
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OKCommand; the attribute order differs but has no effect.
        /// </summary>
        [DisplayName("Help")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                ICommand oldCommand = m_HelpCommand;
                if (oldCommand != value)
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing to the base disposal, which clears the four commands through their
        /// registered destroyers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
