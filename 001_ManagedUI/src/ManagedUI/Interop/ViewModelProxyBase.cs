#pragma warning disable CS0108
#pragma warning disable CS0114

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelProxyBase : IViewModelBase, System.IDisposable
    {
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        public static string IsInvalidPropertyName;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        public static string ErrorSeverity;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        public static string WarningSeverity;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        public static string InformationSeverity;

        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        protected readonly NativeMethodHandle m_spNativeModel;

        /// <summary>
        /// The constructor below does not set this, so an instance built through it starts with a
        /// null proxy pointer.
        /// </summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Created in the constructor and disposed in Dispose(true) after the property destroyers
        /// and before the native model handle.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private readonly NativeObserverHandle4 m_spModelObserver;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        private bool m_IsDisposed;

        /// <summary>
        /// Multicast list built by RegisterPropertyDestroyer. OnDispose clears it before running
        /// it.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Wraps the native model in a handle and creates the observer handle. Dispose(true)
        /// releases both, observer first.
        /// </summary>
        public unsafe ViewModelProxyBase(IXformDistributeManager.IEditableChainingMethod* nativeModel)
        {
            m_spNativeModel = new NativeMethodHandle(nativeModel);
            m_spModelObserver = new NativeObserverHandle4();
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDispose()
        {
            // Detaching the list before invoking it means a destroyer that calls Dispose again
            // finds nothing to run. A destroyer registered during the run waits for a later
            // OnDispose call.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            // A multicast call stops at the first destroyer that throws. The rest do not run, the
            // list is already cleared and m_IsDisposed stays false, but Dispose still releases
            // both handles through its finally blocks.
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnInitialize()
        {
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so an add and a remove on different threads
            // cannot both read the old list and lose one of the changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops only the last matching entry. Removing a handler that was
                // never added leaves the list unchanged, and removing the only one leaves null.
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        [SpecialName]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification="Follow Microsoft coding conventions.")]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // The local copy keeps a removal on another thread from turning the field null between
            // the check and the call.
            PropertyChangedEventHandler eventHandler = m_PropertyChanged;
            if (eventHandler == null)
            {
                return;
            }

            // Handlers run on the caller's thread, outside the add/remove lock. An exception from
            // one handler skips the rest and reaches the caller.
            eventHandler(value0, value1);
        }

        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // A null or empty propertyName is the usual signal that all properties changed.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement dispose pattern.")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification="Follow Microsoft coding conventions.")]
        public virtual bool HasErrors
        {
            // Marshalled as a one-byte bool, so native callers read 0 or 1.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Occurs when the validation errors have changed for a property or for the entire object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement dispose pattern.")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification="Follow Microsoft coding conventions.")]
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
            }
        }

        [SpecialName]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
            if (eventHandler == null)
            {
                return;
            }

            eventHandler(value0, value1);
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        public void RaiseErrorsChanged(string propertyName)
        {
            // A null or empty propertyName reports errors for the whole object rather than for one
            // property.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement dispose pattern.")]
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Gets the native model associated with the view-model.
        /// </summary>
        [Browsable(false)]
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Implement dispose pattern.")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", Justification="Follow Microsoft coding conventions.")]
        public unsafe IXformDistributeManager.IEditableChainingMethod* RawNativeModel
        {
            get
            {
                // Only usable while this object is undisposed: Dispose(true) disposes
                // m_spNativeModel, which holds this pointer.
                return m_spNativeModel.GetPointer();
            }
        }

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Base method handles this issue.")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement dispose pattern.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Destroy passes an IntPtr in and after resolving out neeeds to use it.")]
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality means the same target and method, so two lambdas capturing
            // different objects are both added. A null destroyer leaves the list unchanged. A
            // multicast destroyer never equals a single entry, so it is appended even if its parts
            // are already present.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                // Combine appends, so destroyers run in registration order.
                m_PropertyDestroyer = (Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1605:PartialElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1001:CommasMustBeSpacedCorrectly", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1618:GenericTypeParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1614:PartialElementDocumentationMustHaveValue", Justification="Implement Dispose pattern.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification="Implement Dispose pattern.")]
        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released here.
            if (disposing)
            {
                // The nested finally blocks run each later step even if an earlier one throws:
                // destroyers first, then the observer, then the native model.
                try
                {
                    OnDispose();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                // Intentionally blank
            }
        }

        public void Dispose()
        {
            //
            // Do not change this code.  Put cleanup code in 'Dispose(bool disposing)' method
            //
            Dispose(true);
            // GC.KeepAlive below keeps the instance reachable, and so unfinalized, until
            // SuppressFinalize has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
#pragma warning restore CS0108
#pragma warning restore CS0114
