/*
 * Wraps a native spline refit manager and exposes OK, Apply, Cancel and Help as WPF commands. Each
 * command forwards to the matching native call through RawNativeModel from
 * NativeSplineViewModelBase. The constructor creates the four commands. Every setter that receives
 * a non-null command registers itself with RegisterCommandDestroyer, so the base class's
 * ReleaseBindings can later call all of them with null. That call clears each property, raises
 * PropertyChanged and disposes the old command if it is IDisposable. Dispose adds no cleanup of
 * its own and passes the flag straight to the base.
 */
namespace DrabeVex.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using System.Windows.Input;
    using global::ManagedUI.Interop;
    using global::QuameFen.MVVM;

    public unsafe class SplineRefitDialogViewModel : global::ManagedUI.Interop.NativeSplineViewModelBase, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public SplineRefitDialogViewModel(IWireframeSplineRefitManager* nativeModel) : base(nativeModel)
        {
            // Each lambda reads RawNativeModel when the command runs, not when it is built, so it
            // uses the pointer the base wrapper holds at that moment.
            OKCommand = new ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => RawNativeModel->Help());
        }

        /// <summary>
        /// Browsable(false) keeps these command properties out of property grids that expand this
        /// object through its inherited ExpandableObjectConverter.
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
                // Only non-null values register a destroyer, so the null passed back in by
                // ReleaseBindings adds nothing. A second non-null assignment adds a second entry;
                // when that entry runs later, it finds the field already null and changes nothing.
                if (value != null)
                    RegisterCommandDestroyer(x => OKCommand = x);
                var oldValue = m_OKCommand;
                // Assigning the instance already held raises no PropertyChanged and does not
                // dispose it.
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_OKCommand = value;
                    // The field is updated before the notice so handlers reading OKCommand see the
                    // new value. The old command is disposed only after listeners have been told.
                    RaisePropertyChanged("OKCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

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
                    RegisterCommandDestroyer(x => ApplyCommand = x);
                var oldValue = m_ApplyCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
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
                return m_CancelCommand;
            }

            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(x => CancelCommand = x);
                var oldValue = m_CancelCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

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
                    RegisterCommandDestroyer(x => HelpCommand = x);
                var oldValue = m_HelpCommand;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    var previousInterfaceReference = oldValue;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    (previousInterfaceReference as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches only forward to the base, and in NativeSplineViewModelBase,
            // Dispose(false) does no work.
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
    }
}
