/*
 * Base for calculation view models that wrap a native editable calculation. The constructor wraps
 * the given pointer in a NativeCalculationHandle and creates a model observer. Derived classes
 * register property destroyers, and Dispose runs them before releasing the observer and then the
 * handle. Property and error notices go out only through RaisePropertyChanged and
 * RaiseErrorsChanged.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CalculationModelBase : IViewModelBase, IDisposable
    {
#pragma warning disable 0169
        protected readonly NativeCalculationHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeValueHandle2 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
#pragma warning restore 0169

        public unsafe CalculationModelBase(IMeshRefineManager.IEditableCalculationType* nativeModel)
        {
            this.m_spNativeModel = new NativeCalculationHandle(nativeModel);
            this.m_spModelObserver = new NativeValueHandle2();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void DisposeNative()
        {
            // The delegate is taken and the field cleared before invoking, so a later call finds
            // null and runs nothing. If one destroyer throws, the multicast call stops there and
            // the remaining destroyers are skipped.
            Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

#pragma warning disable 0067
        public virtual event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 0067
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

#pragma warning disable 0067
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
#pragma warning restore 0067
        public void RaiseErrorsChanged(string propertyName)
        {
            this.ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

        [Browsable(false)]
        public unsafe IMeshRefineManager.IEditableCalculationType* RawNativeModel
        {
            get
            {
                // Asks the handle for its pointer on every read instead of caching it. Commands
                // built on this property therefore use whatever the handle holds when they
                // execute.
                IMeshRefineManager.IEditableCalculationType* ptr1 = this.m_spNativeModel.GetCalculationType();
                GC.KeepAlive(this);
                return (IMeshRefineManager.IEditableCalculationType*) ptr1;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same method of the
            // same instance twice is ignored. Registration order is call order.
            // CalculationTypeViewModel's constructor registers its EnterKeyCommand destroyer
            // before CalculationTypeEditor registers its AssignValueCommand destroyer, so disposal
            // runs them in that order.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer and then the handle are
                // disposed even if a destroyer throws. With disposing false, nothing is released
                // here.
                try
                {
                    this.DisposeNative();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
