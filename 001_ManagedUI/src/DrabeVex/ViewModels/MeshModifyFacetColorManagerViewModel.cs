/*
 * Builds the managed view of a native facet-color manager for a dialog. It holds an editable
 * operation type, an editable selection-target string, a modal content stack, an editable face
 * color, and commands that call the native SelectMesh and SelectColor. Each wrapper is created in
 * the constructor and paired with a destroyer passed to RegisterPropertyDestroyer; each destroyer
 * nulls its field, raises PropertyChanged and then disposes the old wrapper. The nested
 * EditableOperationTypeViewModel turns native value records into OperationType entries. The
 * OperationType enum holds the two operations.
 */
namespace DrabeVex.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Input;

    using ManagedUI.Interop;

    public partial class MeshModifyFacetColorManagerViewModel : DialogViewModel15
    {
        #region Fields

        private bool m_IsDisposed;

        private DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel m_OperationTypeAs;

        private ManagedUI.Interop.EditableStringViewModel m_SelectionTarget;

        private ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;

        private ManagedUI.Interop.EditableColorViewModel m_FaceColor;

        private System.Windows.Input.ICommand m_SelectMeshCommand;

        private System.Windows.Input.ICommand m_SelectColorCommand;
        #endregion

        /// <summary>
        /// OperationTypeAs and FaceColor get the address of a member inside the native manager, so
        /// their wrappers point into that object rather than holding separate values.
        /// SelectionTarget receives the member itself. The two command lambdas read RawNativeModel
        /// when executed, not here.
        /// </summary>
        public unsafe MeshModifyFacetColorManagerViewModel(IMeshModifyFacetColorManager* nativeModel) : base(nativeModel)
        {
            m_OperationTypeAs = new EditableOperationTypeViewModel(&nativeModel->OperationTypeAs);
            RegisterPropertyDestroyer(DestroyOperationTypeAsProperty);
            m_SelectionTarget = new EditableStringViewModel(nativeModel->SelectionTarget, 64);
            RegisterPropertyDestroyer(DestroySelectionTargetProperty);
            // Unlike the other wrappers, the modal content stack takes nothing from the native
            // model.
            m_ModalContentStack = new ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
            m_FaceColor = new EditableColorViewModel(&nativeModel->FaceColor);
            RegisterPropertyDestroyer(DestroyFaceColorProperty);
            m_SelectMeshCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectMesh());
            RegisterPropertyDestroyer(DestroySelectMeshCommandProperty);
            m_SelectColorCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
        }

        /// <summary>
        /// Only sets this class's flag. A repeated call leaves it set and does nothing more.
        /// </summary>
        private void Dispose() {
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        #region Properties
        /// <summary>
        /// Returns null once DestroyOperationTypeAsProperty has run.
        /// </summary>
        public DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel OperationTypeAs {
            get {
                return this.m_OperationTypeAs;
            }
        }

        #region OperationTypeAs

        /// <summary>
        /// Every destroyer in this file follows the same four steps. It keeps the old wrapper in a
        /// local, sets the field to default (null for these class types), raises PropertyChanged so
        /// bindings drop the wrapper, and disposes it last. Because disposal comes last, no
        /// listener reaches a disposed wrapper through the property.
        /// </summary>
        private void DestroyOperationTypeAsProperty()
        {
            this.m_InPropertyDestroyer = true;
            DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel objToDestroy = this.m_OperationTypeAs;
            this.m_OperationTypeAs = (DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel)(default(DrabeVex.ViewModels.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel));
            this.RaisePropertyChanged("OperationTypeAs");
            // The check passes for any non-null wrapper, since the type derives from the
            // disposable NativeModelViewModelBase4. For null it fails and nothing is disposed.
            if (objToDestroy is System.IDisposable)
            {
                objToDestroy.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Returns null once DestroySelectionTargetProperty has run.
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel SelectionTarget {
            get {
                return this.m_SelectionTarget;
            }
        }

        #region SelectionTarget

        /// <summary>
        /// Same four-step teardown, applied to the selection-target string wrapper.
        /// </summary>
        private void DestroySelectionTargetProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel objToDestroy = this.m_SelectionTarget;
            this.m_SelectionTarget = (ManagedUI.Interop.EditableStringViewModel)(default(ManagedUI.Interop.EditableStringViewModel));
            this.RaisePropertyChanged("SelectionTarget");
            if (objToDestroy is System.IDisposable)
            {
                objToDestroy.Dispose();
            }
        }

        #endregion

        public ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack {
            get {
                return this.m_ModalContentStack;
            }
        }

        #region ModalContentStack

        /// <summary>
        /// Same four-step teardown, applied to the modal content stack.
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.ModalContentBaseViewModelStack objToDestroy = this.m_ModalContentStack;
            this.m_ModalContentStack = (ManagedUI.Interop.ModalContentBaseViewModelStack)(default(ManagedUI.Interop.ModalContentBaseViewModelStack));
            this.RaisePropertyChanged("ModalContentStack");
            if (objToDestroy is System.IDisposable)
            {
                objToDestroy.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Returns null once DestroyFaceColorProperty has run.
        /// </summary>
        public ManagedUI.Interop.EditableColorViewModel FaceColor {
            get {
                return this.m_FaceColor;
            }
        }

        #region FaceColor

        /// <summary>
        /// Same four-step teardown, applied to the face-color wrapper.
        /// </summary>
        private void DestroyFaceColorProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableColorViewModel objToDestroy = this.m_FaceColor;
            this.m_FaceColor = (ManagedUI.Interop.EditableColorViewModel)(default(ManagedUI.Interop.EditableColorViewModel));
            this.RaisePropertyChanged("FaceColor");
            if (objToDestroy is System.IDisposable)
            {
                objToDestroy.Dispose();
            }
        }

        #endregion
        #endregion
        #region Commands

        #region SelectMeshCommand
        [DisplayName("SelectMeshCommand")]
        public ICommand SelectMeshCommand 
        {
            get 
            {
                return this.m_SelectMeshCommand;
            }
        }

        /// <summary>
        /// Same teardown, applied to a command. The command is disposed only when its object
        /// implements IDisposable.
        /// </summary>
        private void DestroySelectMeshCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_SelectMeshCommand;
            this.m_SelectMeshCommand = null;
            this.RaisePropertyChanged("SelectMeshCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #region SelectColorCommand
        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand 
        {
            get 
            {
                return this.m_SelectColorCommand;
            }
        }

        /// <summary>
        /// Same teardown as DestroySelectMeshCommandProperty, applied to the select-color command.
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand objToDestroy = this.m_SelectColorCommand;
            this.m_SelectColorCommand = null;
            this.RaisePropertyChanged("SelectColorCommand");
            if (objToDestroy is System.IDisposable)
            {
                ((System.IDisposable)objToDestroy).Dispose();
            }
        }

        #endregion

        #endregion

        #region Disposing

        /// <summary>
        /// When disposing is true, this class's flag is set before base.Dispose(true), which runs
        /// in a finally so base cleanup happens even if the first step throws. When false, the call
        /// is only forwarded.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose();
                } finally {
                    base.Dispose(true);
                }

            } else {
                try {
                } finally  {
                    base.Dispose(false);
                }
            }
        }

        #endregion

        #region EditableOperationTypeViewModel
        public partial class EditableOperationTypeViewModel : AssignableOperationTypeViewModel
        {

            private bool m_IsDisposed;

            /// <summary>
            /// Adds nothing of its own. The pointer flows through AssignableOperationTypeViewModel
            /// and EditableValueViewModelBase down to NativeModelViewModelBase4, which stores it in
            /// a handle.
            /// </summary>
            public unsafe EditableOperationTypeViewModel(IMeshModifyFacetColorManager.IEditableOperationType* nativeModel) : base(nativeModel)
            {
            }

            /// <summary>
            /// Reads the native value through spValue-&gt;Target and casts it straight to
            /// OperationType. A native 1 becomes RemoveColor, and a value outside 0..1 is added as
            /// an unnamed enum value. Add accepts duplicates and raises CollectionChanged on every
            /// call.
            /// </summary>
            protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<OperationType> collection, NativeInterop.NativeRecord77* spValue)
            {
                collection.Add((OperationType)(*spValue->Target));
            }

            /// <summary>
            /// Uses the same cast as AddCollectionValue. Remove drops only the first equal entry;
            /// if the value is absent it returns false and the collection is unchanged.
            /// </summary>
            protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<OperationType> collection, NativeInterop.NativeRecord77* spValue)
            {
                collection.Remove((OperationType)(*spValue->Target));
            }

            private void Dispose()
            {
                if (!m_IsDisposed) {
                    m_IsDisposed = true;
                }
            }
            #region Disposing

            /// <summary>
            /// Sets the nested class's flag, then hands off to the base in a finally so the
            /// observer and handle cleanup in the bases always runs.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing) {
                    try {
                        this.Dispose();
                    } finally {
                        base.Dispose(true);
                    }
                } else {
                    try {
                    } finally  {
                        base.Dispose(false);
                    }
                }
            }

            #endregion

        }
        #endregion
        #region OperationType
        /// <summary>
        /// The casts in AddCollectionValue and RemoveCollectionValue map native 0 to SetColor and 1
        /// to RemoveColor. An OperationType left at its default value is SetColor.
        /// </summary>
        public enum OperationType
        {
            SetColor 
                = 0,
            RemoveColor 
                = 1,
            }
        #endregion

    }
}
