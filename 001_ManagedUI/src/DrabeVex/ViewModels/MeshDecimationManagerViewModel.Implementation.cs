/*
 * Builds the mesh decimation view model over a native IMeshDecimationManager. The constructor
 * wraps each native setting field in a typed editable view model and creates a modal content
 * stack. It also turns four native methods into commands. A destroyer is registered right after
 * each slot is filled. The dispose override records its own flag and always forwards to the
 * DialogViewModel base.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.InteropServices;
namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel : DialogViewModel
    {
        #region Life Cycle Management

        /// <summary>
        /// Flag to indicate if Dispose() has been called
        /// </summary>
        private Boolean m_IsDisposed;

        public unsafe MeshDecimationManagerViewModel(IMeshDecimationManager* nativeModel) : base(nativeModel)
        {
            // Most wrappers receive the address of a native field rather than a copy of its value.
            m_SelectionTypeAs = new EditableSelectionTypeViewModel(&nativeModel->SelectionTypeAs);
            RegisterPropertyDestroyer(DestroySelectionTypeAsProperty);
            // Unlike the others, SelectionTarget is passed as the field itself, not its address,
            // together with 64.
            m_SelectionTarget = new EditableStringViewModel(nativeModel->SelectionTarget, 64);
            RegisterPropertyDestroyer(DestroySelectionTargetProperty);
            // The modal content stack is built with no native argument at all.
            m_ModalContentStack = new ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
            m_ResultUsing = new EditableResultMethodViewModel(&nativeModel->ResultUsing);
            RegisterPropertyDestroyer(DestroyResultUsingProperty);
            m_PreservationAngle = new EditableDoubleViewModel(&nativeModel->PreservationAngle);
            RegisterPropertyDestroyer(DestroyPreservationAngleProperty);
            m_ReductionGoal = new EditableDoubleViewModel(&nativeModel->ReductionGoal);
            RegisterPropertyDestroyer(DestroyReductionGoalProperty);
            m_ApproximateFacetShift = new EditableDoubleViewModel(&nativeModel->ApproximateFacetShift);
            RegisterPropertyDestroyer(DestroyApproximateFacetShiftProperty);
            m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
            RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
            m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
            RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
            // The Preview property wraps the native PreviewOn field; the native Preview method is
            // reached separately through PreviewCommand below.
            m_Preview = new EditableBoolViewModel(&nativeModel->PreviewOn);
            RegisterPropertyDestroyer(DestroyPreviewProperty);
            m_Level = new EditableIntViewModel(&nativeModel->Level);
            RegisterPropertyDestroyer(DestroyLevelProperty);
            m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
            RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
            m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            RegisterPropertyDestroyer(DestroyResultColorProperty);
            // The lambdas read RawNativeModel each time a command executes rather than capturing
            // the constructor's nativeModel pointer.
            m_SelectColorCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            m_SelectLevelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectLevel());
            RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
            m_SelectTargetCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectTarget());
            RegisterPropertyDestroyer(DestroySelectTargetCommandProperty);
            // The last of four command slots; their properties and destroyers are in the Commands
            // part.
            m_PreviewCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
        }

        /// <summary>
        /// Called to cleanup unmanaged resources
        /// </summary>
        /// <param name="isDisposing">True if being Disposed, False if being Finalized</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        // Recorded only; base.Dispose(true) below runs on every disposing call.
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
                    // Finalizer path: nothing of its own to release, so only the base runs.
                    base.Dispose(false);
                }
            }
        }

        #endregion // Life Cycle Management
    }
}
