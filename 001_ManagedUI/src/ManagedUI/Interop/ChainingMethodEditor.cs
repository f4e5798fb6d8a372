#pragma warning disable CS0108
#pragma warning disable CS0114

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using QuameFen.MVVM;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Editor for a ChainingMethod value; adds AssignValueCommand, which sets Value from an enum
    /// member name.
    /// </summary>
    public class ChainingMethodEditor : EditableChainingMethodBase
    {
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Follow Microsoft coding conventions.")]
        private bool m_IsDisposed = false;

        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification="Required for automatic property generation.")]
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// The base constructor binds the native model first. The command exists before its
        /// destroyer is registered, so the destroyer always has a command to clear.
        /// </summary>
        public unsafe ChainingMethodEditor(IXformDistributeManager.IEditableChainingMethod* nativeModel) : base(nativeModel)
        {
            this.m_AssignValueCommand = new RelayParameterizedCommand(this.OnAssignValueCommand);
            this.RegisterPropertyDestroyer(this.DestroyAssignValueCommandProperty);
        }

        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<XformDistributeManagerViewModel.ChainingMethod> collection, NativeInterop.NativeRecord93* spValue)
        {
            // The cast does not validate: a native number with no matching ChainingMethod member
            // is added as an undefined enum value.
            collection.Add((XformDistributeManagerViewModel.ChainingMethod)(*spValue->Target));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<XformDistributeManagerViewModel.ChainingMethod> collection, NativeInterop.NativeRecord93* spValue)
        {
            // Removes the first equal item only; an absent value leaves the collection unchanged.
            collection.Remove((XformDistributeManagerViewModel.ChainingMethod)(*spValue->Target));
        }

        private void OnDispose()
        {
            // Set disposed
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnInitialize()
        {
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Implement Dispose pattern.")]
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// The field is cleared and the change raised before the old command is disposed, so
        /// bindings let go of it first. Only a command that implements IDisposable is disposed.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temporary_backing_store_member = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable_temporary_backing_store_member = temporary_backing_store_member as IDisposable;
            if (disposable_temporary_backing_store_member != null)
            {
                disposable_temporary_backing_store_member.Dispose();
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
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose runs in finally on both paths, so base teardown happens even if this
            // level throws.
            if (disposing)
            {
                try
                {
                    // Set disposed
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
                    // Intentionally blank
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public override XformDistributeManagerViewModel.ChainingMethod Value { get; set; }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Utilized in AssignValueCommand.")]
        private void OnAssignValueCommand(string value)
        {
            // Rotate only supplies the enum type. Parsing is case-sensitive and also takes numeric
            // strings; "Rotate" gives ChainingMethod.Rotate. An unknown name throws
            // ArgumentException, and null throws ArgumentNullException.
            this.Value = (XformDistributeManagerViewModel.ChainingMethod)Enum.Parse(((XformDistributeManagerViewModel.ChainingMethod)XformDistributeManagerViewModel.ChainingMethod.Rotate).GetType(), value);
        }
    }
}
#pragma warning restore CS0108
#pragma warning restore CS0114
