using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel
    {
        #region Properties

        /// <summary>
        /// SelectionTypeAs
        /// </summary>
        private MeshDecimationManagerViewModel.EditableSelectionTypeViewModel m_SelectionTypeAs;    // SelectionTypeAs
        /// <summary>
        /// SelectionTarget
        /// </summary>
        private global::ManagedUI.Interop.EditableStringViewModel m_SelectionTarget;    // SelectionTarget
        /// <summary>
        /// ModalContentStack
        /// </summary>
        private global::ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;    // ModalContentStack
        /// <summary>
        /// ResultUsing
        /// </summary>
        private MeshDecimationManagerViewModel.EditableResultMethodViewModel m_ResultUsing;    // ResultUsing
        /// <summary>
        /// PreservationAngle
        /// </summary>
        private global::ManagedUI.Interop.EditableDoubleViewModel m_PreservationAngle;    // PreservationAngle
        /// <summary>
        /// ReductionGoal
        /// </summary>
        private global::ManagedUI.Interop.EditableDoubleViewModel m_ReductionGoal;    // ReductionGoal
        /// <summary>
        /// ApproximateFacetShift
        /// </summary>
        private global::ManagedUI.Interop.EditableDoubleViewModel m_ApproximateFacetShift;    // ApproximateFacetShift
        /// <summary>
        /// UseNewAttributeLevel
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;    // UseNewAttributeLevel
        /// <summary>
        /// UseNewAttributeColor
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;    // UseNewAttributeColor
        /// <summary>
        /// Preview
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;    // Preview
        /// <summary>
        /// Level
        /// </summary>
        private global::ManagedUI.Interop.EditableIntViewModel m_Level;    // Level
        /// <summary>
        /// SeparateByLevel
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;    // SeparateByLevel
        /// <summary>
        /// ResultColor
        /// </summary>
        private global::ManagedUI.Interop.EditableColorViewModel m_ResultColor;    // ResultColor

        #endregion // Properties
    }
}
