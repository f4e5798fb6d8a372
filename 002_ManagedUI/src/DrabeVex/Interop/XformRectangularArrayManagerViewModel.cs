/*
 * Declares the backing fields for the rectangular-array view model's commands and editable values,
 * and its disposal override on top of NotifyingViewModel2. The fields are written through the
 * companion partial file's setters. Those setters register the destroyers that the base class runs
 * when it disposes.
 */
using System.Runtime.ExceptionServices;

using ManagedUI;
using ManagedUI.Interop;
using MCCoreBase.Interop;

namespace DrabeVex.Interop
{
    /// <summary>
    /// Auto Generated ValueEditor-ViewModel.
    /// </summary>
    public partial class XformRectangularArrayManagerViewModel : NotifyingViewModel2
    {
		// Members
		private bool m_IsDisposed;

        // Commands
		private System.Windows.Input.ICommand m_ReselectCommand;
		private System.Windows.Input.ICommand m_SetDirection1DirectionCommand;
		private System.Windows.Input.ICommand m_SetDirection2DirectionCommand;
		private System.Windows.Input.ICommand m_RemoveCommand;
		private System.Windows.Input.ICommand m_ResetCommand;
		private System.Windows.Input.ICommand m_PreviewCommand;
		private System.Windows.Input.ICommand m_FitCommand;
		private System.Windows.Input.ICommand m_SelectColorCommand;
		private System.Windows.Input.ICommand m_SelectLevelCommand;
		private EditableBoolViewModel m_EnableReset;
		private EditableIntViewModel m_Direction1Instances;
		private EditableDoubleViewModel m_Direction1Distance;
		private EditableDoubleViewModel m_Direction1Angle;
		private EditableIntViewModel m_Direction2Instances;
		private EditableDoubleViewModel m_Direction2Distance;
		private EditableDoubleViewModel m_Direction2Angle;
		private EditableBoolViewModel m_AutoPreview;
		private EditableBoolViewModel m_UseNewAttributeLevel;
		private EditableBoolViewModel m_UseNewAttributeColor;
		private EditableIntViewModel m_Level;
		private EditableBoolViewModel m_SeparateByLevel;

        #region DisposeMethods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
			// Only the disposing path marks this object.
			if (disposing) {
				try {
					// This flag is separate from the base class's private field of the same name;
					// setting it doesn't affect the base.
					if (!this.m_IsDisposed) {
						this.m_IsDisposed = true;
					}
				}
				finally {
					// In a finally, so the base still runs the destroyers and releases the native
					// holders whatever happens in the try.
					base.Dispose(true);
				}
			}
			else {
				// Finalizer path: forwards false, for which the base Dispose does no work.
				base.Dispose(false);
			}
		}
        #endregion
    }
}
