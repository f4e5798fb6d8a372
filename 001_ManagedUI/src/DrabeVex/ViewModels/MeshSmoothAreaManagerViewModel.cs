/*
 * Exposes the mesh smoothing dialog's settings as bindable editor view models, each built over a
 * pointer into the native IMeshSmoothAreaManager record, plus four commands that call back into
 * the native model. The constructor creates every property and immediately registers its private
 * destroyer. Each destroyer later nulls its field, raises PropertyChanged, and disposes the old
 * value. Nested editor classes adapt the three choice fields to shared editor bases, and the enums
 * pin the choices' numeric values. Disposal only flags the instance and defers to
 * DialogViewModel2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ManagedUI.Interop.Input;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public class MeshSmoothAreaManagerViewModel : DialogViewModel2
    {
        /// <summary>
        /// Wraps the entity-method field pointer in an AssignableValueViewModel; only the disposal
        /// flag is added on top of the base.
        /// </summary>
        public class EditableEntityMethodViewModel : AssignableValueViewModel
        {
            #region Fields
            private bool m_IsDisposed;
            #endregion
            #region Construction
            /// <summary>
            /// Takes a pointer into the native record and hands it unchanged to the base
            /// constructor.
            /// </summary>
            public unsafe EditableEntityMethodViewModel(IMeshSmoothAreaManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
            {
            }
            #endregion
            #region Finalization
            /// <summary>
            /// Sets the flag only on explicit disposal and forwards to the base from a finally
            /// block, so base cleanup runs even if the flag step throws.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                try
                {
                    if (disposing)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            #endregion
        }
        /// <summary>
        /// Selection-type editor over the native field pointer; same disposal pattern as the
        /// entity-method editor.
        /// </summary>
        public class EditableSelectionTypeViewModel : SelectionEditor
        {
            #region Fields
            private bool m_IsDisposed;
            #endregion
            #region Construction
            /// <summary>
            /// Same pointer hand-off as the entity-method editor, for the selection-type field.
            /// </summary>
            public unsafe EditableSelectionTypeViewModel(IMeshSmoothAreaManager.IEditableSelectionType* nativeModel) : base(nativeModel)
            {
            }
            #endregion
            #region Finalization
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                try
                {
                    if (disposing)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            #endregion
        }
        /// <summary>
        /// Smoothing-method editor over the native field pointer; same disposal pattern as the
        /// other nested editors.
        /// </summary>
        public class EditableSmoothingMethodViewModel : SmoothingMethodEditor
        {
            #region Fields
            private bool m_IsDisposed;
            #endregion
            #region Construction
            /// <summary>
            /// Same pointer hand-off, for the smoothing-method field.
            /// </summary>
            public unsafe EditableSmoothingMethodViewModel(IMeshSmoothAreaManager.IEditableSmoothingMethod* nativeModel) : base(nativeModel)
            {
            }
            #endregion
            #region Finalization
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                try
                {
                    if (disposing)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            #endregion
        }
        /// <summary>
        /// Explicit values pin each member's integer, so reordering the members does not change
        /// what 0 or 1 means.
        /// </summary>
        public enum EntityMethod
        {
            Copy = 0,
            Modify = 1
        }

        public enum SelectionType
        {
            Mesh = 0,
            Facets = 1
        }

        /// <summary>
        /// Values run 0 to 3 without gaps; each is fixed explicitly, so inserting a member
        /// elsewhere leaves existing numbers unchanged.
        /// </summary>
        public enum SmoothingMethod
        {
            PreserveCurvature = 0,
            MinimizeCurvature = 1,
            MinimizeArea = 2,
            Average = 3
        }

        #region Construction
        /// <summary>
        /// Each property is created from the native model and its destroyer is registered right
        /// after, so no property exists here without a registered teardown. The order of this block
        /// is also the order in which the destroyers are added.
        /// </summary>
        public unsafe MeshSmoothAreaManagerViewModel(IMeshSmoothAreaManager* nativeModel) : base(nativeModel)
        {
            // &nativeModel->EntityMethodAs passes the address of a field inside the native record,
            // so the editor points into memory owned by that record rather than holding a copy.
            m_EntityMethodAs = new EditableEntityMethodViewModel(&nativeModel->EntityMethodAs);
            RegisterPropertyDestroyer(DestroyEntityMethodAsProperty);
            m_SelectionTypeAs = new EditableSelectionTypeViewModel(&nativeModel->SelectionTypeAs);
            RegisterPropertyDestroyer(DestroySelectionTypeAsProperty);
            // Unlike its neighbours, this editor receives the field itself rather than its
            // address, together with the constant 64.
            m_SelectionTarget = new EditableStringViewModel(nativeModel->SelectionTarget, 64);
            RegisterPropertyDestroyer(DestroySelectionTargetProperty);
            m_SmoothingMethodAs = new EditableSmoothingMethodViewModel(&nativeModel->SmoothingMethodAs);
            RegisterPropertyDestroyer(DestroySmoothingMethodAsProperty);
            // MaximumIterations and Level use the same int editor type, each over a different
            // native field.
            m_MaximumIterations = new EditableIntViewModel(&nativeModel->MaximumIterations);
            RegisterPropertyDestroyer(DestroyMaximumIterationsProperty);
            m_AutomaticallyPreviewResults = new EditableBoolViewModel(&nativeModel->AutomaticallyPreviewResults);
            RegisterPropertyDestroyer(DestroyAutomaticallyPreviewResultsProperty);
            // The two UseNewAttribute toggles and SeparateByLevel share the bool editor type, each
            // over its own native field.
            m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
            RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
            m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
            RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
            m_Level = new EditableIntViewModel(&nativeModel->Level);
            RegisterPropertyDestroyer(DestroyLevelProperty);
            m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
            RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
            // This is the only property not built from the native record; it still gets a
            // destroyer, so Dispose releases it like the others.
            m_ModalContentStack = new ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
            // ResultColor is created after the modal stack, so its destroyer is registered after
            // the stack's.
            m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            RegisterPropertyDestroyer(DestroyResultColorProperty);
            // The lambdas fetch RawNativeModel each time they run rather than capturing the
            // constructor's pointer, so a command executes against whatever the base handle
            // returns at that moment.
            m_SelectMeshCommand = new ActionCommand(() => RawNativeModel->SelectMesh());
            RegisterPropertyDestroyer(DestroySelectMeshCommandProperty);
            m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
            RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
        }
        #endregion

#region Dispose
        #region Fields
        private bool m_IsDisposed;
        #endregion
    #region Properties
        #region EntityMethodAs
        #region Accessor
        /// <summary>
        /// Get-only: the editor instance is fixed for the view model's life, and bindings see a
        /// change only when its destroyer replaces it with null.
        /// </summary>
        public EditableEntityMethodViewModel EntityMethodAs
        {
            get
            {
                return m_EntityMethodAs;
            }
        }
        #endregion
        #region Declarations
        private EditableEntityMethodViewModel m_EntityMethodAs;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Teardown for EntityMethodAs. The field is nulled and PropertyChanged raised before
        /// Dispose, so a binding that re-reads the property during notification receives null
        /// instead of a disposed editor.
        /// </summary>
        private void DestroyEntityMethodAsProperty()
        {
            // The flag is set before PropertyChanged fires, so code that checks it during
            // notification already sees it set.
            m_InPropertyDestroyer = true;

            var value = m_EntityMethodAs;
            m_EntityMethodAs = null;
            RaisePropertyChanged("EntityMethodAs");

            // The null check makes a second run harmless: after the first run the field is already
            // null and nothing is disposed again.
            if (value != null)
                value.Dispose();

            // KeepAlive prevents collection of this view model until disposal of the old value has
            // finished.
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SelectionTypeAs
        #region Accessor
        /// <summary>
        /// Exposes the editor created in the constructor; after its destroyer runs, this returns
        /// null.
        /// </summary>
        public EditableSelectionTypeViewModel SelectionTypeAs
        {
            get
            {
                return m_SelectionTypeAs;
            }
        }
        #endregion
        #region Declarations
        private EditableSelectionTypeViewModel m_SelectionTypeAs;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same order for SelectionTypeAs: null the field, notify, then dispose the detached
        /// editor.
        /// </summary>
        private void DestroySelectionTypeAsProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SelectionTypeAs;
            m_SelectionTypeAs = null;
            RaisePropertyChanged("SelectionTypeAs");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SelectionTarget
        #region Accessor
        public EditableStringViewModel SelectionTarget
        {
            get
            {
                return m_SelectionTarget;
            }
        }
        #endregion
        #region Declarations
        private EditableStringViewModel m_SelectionTarget;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Releases SelectionTarget; the string editor is disposed only after listeners have been
        /// told the property is now null.
        /// </summary>
        private void DestroySelectionTargetProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged("SelectionTarget");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SmoothingMethodAs
        #region Accessor
        public EditableSmoothingMethodViewModel SmoothingMethodAs
        {
            get
            {
                return m_SmoothingMethodAs;
            }
        }
        #endregion
        #region Declarations
        private EditableSmoothingMethodViewModel m_SmoothingMethodAs;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Releases SmoothingMethodAs through the nested editor's Dispose override, which flags
        /// itself and then calls its base.
        /// </summary>
        private void DestroySmoothingMethodAsProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SmoothingMethodAs;
            m_SmoothingMethodAs = null;
            RaisePropertyChanged("SmoothingMethodAs");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region MaximumIterations
        #region Accessor
        public EditableIntViewModel MaximumIterations
        {
            get
            {
                return m_MaximumIterations;
            }
        }
        #endregion
        #region Declarations
        private EditableIntViewModel m_MaximumIterations;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Releases the MaximumIterations int editor; if the field is already null, only the
        /// notification is raised.
        /// </summary>
        private void DestroyMaximumIterationsProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_MaximumIterations;
            m_MaximumIterations = null;
            RaisePropertyChanged("MaximumIterations");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region AutomaticallyPreviewResults
        #region Accessor
        public EditableBoolViewModel AutomaticallyPreviewResults
        {
            get
            {
                return m_AutomaticallyPreviewResults;
            }
        }
        #endregion
        #region Declarations
        private EditableBoolViewModel m_AutomaticallyPreviewResults;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same teardown for the auto-preview flag editor.
        /// </summary>
        private void DestroyAutomaticallyPreviewResultsProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_AutomaticallyPreviewResults;
            m_AutomaticallyPreviewResults = null;
            RaisePropertyChanged("AutomaticallyPreviewResults");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region UseNewAttributeColor
        #region Accessor
        public EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
        }
        #endregion
        #region Declarations
        private EditableBoolViewModel m_UseNewAttributeColor;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Teardown for the new-attribute color toggle; the notification fires even when the field
        /// was already null.
        /// </summary>
        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region UseNewAttributeLevel
        #region Accessor
        public EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
        }
        #endregion
        #region Declarations
        private EditableBoolViewModel m_UseNewAttributeLevel;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Teardown for the new-attribute level toggle, in the same clear, notify, dispose order.
        /// </summary>
        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region Level
        #region Accessor
        public EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
        }
        #endregion
        #region Declarations
        private EditableIntViewModel m_Level;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Releases the Level int editor; MaximumIterations uses the same type but has its own
        /// destroyer.
        /// </summary>
        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SeparateByLevel
        #region Accessor
        public EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
        }
        #endregion
        #region Declarations
        private EditableBoolViewModel m_SeparateByLevel;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Teardown for SeparateByLevel, identical in order to the other bool editors.
        /// </summary>
        private void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged("SeparateByLevel");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region ModalContentStack
        #region Accessor
        public ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
        }
        #endregion
        #region Declarations
        private ModalContentBaseViewModelStack m_ModalContentStack;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Disposes the modal content stack after clearing it; the stack is the one property here
        /// not tied to the native record.
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region ResultColor
        #region Accessor
        public EditableColorViewModel ResultColor
        {
            get
            {
                return m_ResultColor;
            }
        }
        #endregion
        #region Declarations
        private EditableColorViewModel m_ResultColor;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Releases the ResultColor editor after notifying listeners that the property is null.
        /// </summary>
        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");

            if (value != null)
                value.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SelectMeshCommand
        #region Accessor
        /// <summary>
        /// DisplayName fixes the label shown for this command; unlike the dialog-button commands,
        /// it is not hidden with Browsable(false).
        /// </summary>
        [System.ComponentModel.DisplayName("SelectMeshCommand")]
        public ICommand SelectMeshCommand
        {
            get
            {
                return m_SelectMeshCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_SelectMeshCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Command teardown differs from editor teardown only in the disposal test: ICommand does
        /// not extend IDisposable, so the old command is disposed through an as cast.
        /// </summary>
        private void DestroySelectMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SelectMeshCommand;
            m_SelectMeshCommand = null;
            RaisePropertyChanged("SelectMeshCommand");

            // A command whose runtime type lacks IDisposable, or a null field, yields null here
            // and is simply dropped.
            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region PreviewCommand
        #region Accessor
        [System.ComponentModel.DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_PreviewCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same cast-and-dispose teardown for the preview command.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SelectColorCommand
        #region Accessor
        [System.ComponentModel.DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_SelectColorCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same teardown for the color-selection command.
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region SelectLevelCommand
        #region Accessor
        [System.ComponentModel.DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
        }
        #endregion
        #region Declarations
        private ICommand m_SelectLevelCommand;
        #endregion
        #region PropertyDestroyer
        /// <summary>
        /// Same teardown for the level-selection command; it is the last destroyer registered by
        /// the constructor.
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var value = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");

            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #endregion
    #region Finalization
        /// <summary>
        /// Managed cleanup here is only the disposal flag; this override releases none of the
        /// properties, which are handled by the destroyers registered in the constructor.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            #region Managed Cleanup
    
            if (disposing)
            {
                try
                {
                    if(!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Called from finally so DialogViewModel2's disposal still runs if setting the
                    // flag throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // With disposing false, nothing local is touched and the call is forwarded
                    // straight to the base.
                    base.Dispose(disposing);
                }
            }

            #endregion
        }
        #endregion
#endregion //Dispose
    }
}
