using ManagedUI.Interop;
using System;

namespace DrabeVex.ViewModels
{
    public partial class MeshDecimationManagerViewModel
    {
        #region Support Properties
        /// <summary>
        /// Called to dispose the SelectionTypeAs member at Dispose().
        /// </summary>
        private void DestroySelectionTypeAsProperty()
        {
            // Flags teardown so change handlers ignore the notification below.
            m_InPropertyDestroyer = true;
            var dispValue = m_SelectionTypeAs;
            // Field is cleared before the notice so the view rebinds to null rather than to a
            // disposed object.
            m_SelectionTypeAs = null;
            RaisePropertyChanged("SelectionTypeAs");
            // Dispose runs only once: the field is already null on a second call.
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Called to dispose the SelectionTarget member at Dispose().
        /// </summary>
        private void DestroySelectionTargetProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged("SelectionTarget");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }    
        /// <summary>
        /// ModalContentStack
        /// </summary>
        public ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
        }   // ModalContentStack
        /// <summary>
        /// Called to dispose the ModalContentStack member at Dispose().
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            // The stack is disposed only after the view has been told it is gone.
            m_InPropertyDestroyer = true;
            var dispValue = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the ResultUsing member at Dispose().
        /// </summary>
        private void DestroyResultUsingProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_ResultUsing;
            m_ResultUsing = null;
            RaisePropertyChanged("ResultUsing");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the PreservationAngle member at Dispose().
        /// </summary>
        private void DestroyPreservationAngleProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_PreservationAngle;
            m_PreservationAngle = null;
            RaisePropertyChanged("PreservationAngle");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the ReductionGoal member at Dispose().
        /// </summary>
        private void DestroyReductionGoalProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_ReductionGoal;
            m_ReductionGoal = null;
            RaisePropertyChanged("ReductionGoal");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the ApproximateFacetShift member at Dispose().
        /// </summary>
        private void DestroyApproximateFacetShiftProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_ApproximateFacetShift;
            m_ApproximateFacetShift = null;
            RaisePropertyChanged("ApproximateFacetShift");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the UseNewAttributeLevel member at Dispose().
        /// </summary>
        private void DestroyUseNewAttributeLevelProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the UseNewAttributeColor member at Dispose().
        /// </summary>
        private void DestroyUseNewAttributeColorProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the Preview member at Dispose().
        /// </summary>
        private void DestroyPreviewProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the Level member at Dispose().
        /// </summary>
        private void DestroyLevelProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the SeparateByLevel member at Dispose().
        /// </summary>
        private void DestroySeparateByLevelProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged("SeparateByLevel");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Called to dispose the ResultColor member at Dispose().
        /// </summary>
        private void DestroyResultColorProperty()
        {
            // Same order as every destroyer: flag, clear, notify, then dispose last.
            m_InPropertyDestroyer = true;
            var dispValue = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            if (dispValue != null)
            {
                dispValue.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        #endregion // Support Properties
    }
}
