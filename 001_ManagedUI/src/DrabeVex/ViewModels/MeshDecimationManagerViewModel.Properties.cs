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

        public MeshDecimationManagerViewModel.EditableSelectionTypeViewModel SelectionTypeAs => m_SelectionTypeAs;

        public global::ManagedUI.Interop.EditableStringViewModel SelectionTarget => m_SelectionTarget;

        public MeshDecimationManagerViewModel.EditableResultMethodViewModel ResultUsing => m_ResultUsing;

        public global::ManagedUI.Interop.EditableDoubleViewModel PreservationAngle => m_PreservationAngle;

        public global::ManagedUI.Interop.EditableDoubleViewModel ReductionGoal => m_ReductionGoal;

        public global::ManagedUI.Interop.EditableDoubleViewModel ApproximateFacetShift => m_ApproximateFacetShift;

        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel => m_UseNewAttributeLevel;

        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor => m_UseNewAttributeColor;

        public global::ManagedUI.Interop.EditableBoolViewModel Preview => m_Preview;

        public global::ManagedUI.Interop.EditableIntViewModel Level => m_Level;

        public global::ManagedUI.Interop.EditableBoolViewModel SeparateByLevel => m_SeparateByLevel;

        public global::ManagedUI.Interop.EditableColorViewModel ResultColor => m_ResultColor;

        #endregion // Properties
    }
}
