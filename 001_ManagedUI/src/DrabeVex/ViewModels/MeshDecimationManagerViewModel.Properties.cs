/*
 * Declares the backing fields for the thirteen child view models of the decimation model, and
 * read-only properties for twelve of them. The ModalContentStack property sits in the
 * SupportProperties part next to the destroyers. Every field is assigned once in the constructor
 * and set to null by its destroyer during disposal. Each getter therefore returns either the live
 * wrapper or null after teardown. There is no setter, so a caller cannot replace a wrapper, only
 * use the one returned.
 */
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

        /// <summary>
        /// Typed as the nested EditableSelectionTypeViewModel, built over the native
        /// SelectionTypeAs field.
        /// </summary>
        public MeshDecimationManagerViewModel.EditableSelectionTypeViewModel SelectionTypeAs
        {
            get
            {
                return m_SelectionTypeAs;
            }
        }

        /// <summary>
        /// Built from the native SelectionTarget field and 64 rather than from a field address.
        /// </summary>
        public global::ManagedUI.Interop.EditableStringViewModel SelectionTarget
        {
            get
            {
                return m_SelectionTarget;
            }
        }

        /// <summary>
        /// Built over the address of the native ResultUsing field.
        /// </summary>
        public MeshDecimationManagerViewModel.EditableResultMethodViewModel ResultUsing
        {
            get
            {
                return m_ResultUsing;
            }
        }

        /// <summary>
        /// The three double wrappers, PreservationAngle, ReductionGoal and ApproximateFacetShift,
        /// each map to the native field of the same name.
        /// </summary>
        public global::ManagedUI.Interop.EditableDoubleViewModel PreservationAngle
        {
            get
            {
                return m_PreservationAngle;
            }
        }

        public global::ManagedUI.Interop.EditableDoubleViewModel ReductionGoal
        {
            get
            {
                return m_ReductionGoal;
            }
        }

        public global::ManagedUI.Interop.EditableDoubleViewModel ApproximateFacetShift
        {
            get
            {
                return m_ApproximateFacetShift;
            }
        }

        /// <summary>
        /// UseNewAttributeLevel and UseNewAttributeColor wrap the native flags of the same names.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
        }

        /// <summary>
        /// Named Preview but built over the native PreviewOn field; the separate PreviewCommand
        /// calls the native Preview method.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
        }

        /// <summary>
        /// The only int wrapper, over the native Level field.
        /// </summary>
        public global::ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
        }

        /// <summary>
        /// Color wrapper over the native ResultColor field; null after DestroyResultColorProperty
        /// runs.
        /// </summary>
        public global::ManagedUI.Interop.EditableColorViewModel ResultColor
        {
            get
            {
                return m_ResultColor;
            }
        }

        #endregion // Properties
    }
}
