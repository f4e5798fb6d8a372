/*
 * Binds the native mesh refine settings to editable child view models and commands. The
 * constructor wraps each native field in a typed editor (enum, string, double, int, bool, colour),
 * creates a modal content stack and four commands, and registers one destroyer per property right
 * after creating it. Nested enums name the choices for selection type, entity method and
 * calculation type. Each has a small editor class that adds only a disposal flag. On disposal the
 * base runs the destroyers in registration order; each nulls its field, raises PropertyChanged and
 * disposes the old object.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeInterop;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using DrabeVex.ViewModels;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	unsafe public class MeshRefineManagerViewModel : DialogViewModel16
	{
		/// <summary>
		/// true, если объект удален.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Choices for the entity method editor, whose native pointer is passed straight through to
		/// AssignableValueViewModel4.
		/// </summary>
		public enum EntityMethod
		{
			Modify,
			Copy
		}

		public class EditableEntityMethodViewModel : AssignableValueViewModel4
		{
			/// <summary>
			/// true, если объект удален.
			/// </summary>
			private bool m_IsDisposed;

			public EditableEntityMethodViewModel(IMeshRefineManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
			{
			}

			/// <summary>
			/// Only records the flag; the finally block always hands on to the base, so its own
			/// cleanup runs even if this part throws.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				try
				{
					if (disposing)
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		public enum CalculationType
		{
			Anisotropic,
			Isotropic
		}

		/// <summary>
		/// Extends CalculationTypeEditor only with a disposal flag; its native pointer addresses
		/// the CalculationTypeAs member of the manager.
		/// </summary>
		public class EditableCalculationTypeViewModel : CalculationTypeEditor
		{
			/// <summary>
			/// true, если объект удален.
			/// </summary>
			private bool m_IsDisposed;

			public EditableCalculationTypeViewModel(IMeshRefineManager.IEditableCalculationType* nativeModel) : base(nativeModel)
			{
			}

			/// <summary>
			/// Same pattern as the other editors: the base Dispose, reached through finally, does
			/// the release work.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				try
				{
					if (disposing)
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// Choices for the selection type; EditableEnumViewModel4 turns native numbers and name
		/// strings into these members.
		/// </summary>
		public enum SelectionType
		{
			Mesh,
			Facets
		}

		public class EditableSelectionTypeViewModel : EditableEnumViewModel4
		{
			/// <summary>
			/// true, если объект удален.
			/// </summary>
			private bool m_IsDisposed;

			/// <summary>
			/// Adds nothing over the base editor beyond the disposal flag; the enum conversion and
			/// the assign command live in EditableEnumViewModel4.
			/// </summary>
			public EditableSelectionTypeViewModel(IMeshRefineManager.IEditableSelectionType* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				try
				{
					if (disposing)
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// Child editors and commands. Each field is non-null from construction until its destroyer
		/// runs, after which the matching property returns null.
		/// </summary>
		private EditableSelectionTypeViewModel m_SelectionTypeAs;
		private EditableStringViewModel m_SelectionTarget;
		private ModalContentBaseViewModelStack m_ModalContentStack;
		private EditableEntityMethodViewModel m_EntityMethodAs;
		private EditableCalculationTypeViewModel m_CalculationTypeAs;
		private EditableDoubleViewModel m_CurvatureTolerance;
		private EditableDoubleViewModel m_Gamma;
		private EditableDoubleViewModel m_PreservationAngle;
		private EditableDoubleViewModel m_EdgeLength;
		private EditableIntViewModel m_MaximumIterations;
		private EditableBoolViewModel m_UseNewAttributeColor;
		private EditableBoolViewModel m_UseNewAttributeLevel;
		private EditableIntViewModel m_Level;
		private EditableBoolViewModel m_AutoPreview;
		private EditableColorViewModel m_ResultColor;
		private ICommand m_SelectTargetCommand;
		private ICommand m_SelectColorCommand;
		private ICommand m_SelectLevelCommand;
		private ICommand m_PreviewCommand;

		public MeshRefineManagerViewModel(IMeshRefineManager* nativeModel) : base(nativeModel)
		{
			// &nativeModel->SelectionTypeAs is the address of a member inside the native object,
			// so this editor and the others built the same way point into the manager's own
			// memory.
			m_SelectionTypeAs = new EditableSelectionTypeViewModel(&nativeModel->SelectionTypeAs);
			RegisterPropertyDestroyer(DestroySelectionTypeAsProperty);
			// Unlike the other editors, SelectionTarget is passed by value together with the
			// number 64, not by address.
			m_SelectionTarget = new EditableStringViewModel(nativeModel->SelectionTarget, 64);
			RegisterPropertyDestroyer(DestroySelectionTargetProperty);
			// The modal content stack is tied to no native field, but it still gets its own
			// destroyer so disposal releases it.
			m_ModalContentStack = new ModalContentBaseViewModelStack();
			RegisterPropertyDestroyer(DestroyModalContentStackProperty);
			m_EntityMethodAs = new EditableEntityMethodViewModel(&nativeModel->EntityMethodAs);
			RegisterPropertyDestroyer(DestroyEntityMethodAsProperty);
			m_CalculationTypeAs = new EditableCalculationTypeViewModel(&nativeModel->CalculationTypeAs);
			RegisterPropertyDestroyer(DestroyCalculationTypeAsProperty);
			// Four double editors and one int editor follow, each wrapping the native field of the
			// same name.
			m_CurvatureTolerance = new EditableDoubleViewModel(&nativeModel->CurvatureTolerance);
			RegisterPropertyDestroyer(DestroyCurvatureToleranceProperty);
			m_Gamma = new EditableDoubleViewModel(&nativeModel->Gamma);
			RegisterPropertyDestroyer(DestroyGammaProperty);
			m_PreservationAngle = new EditableDoubleViewModel(&nativeModel->PreservationAngle);
			RegisterPropertyDestroyer(DestroyPreservationAngleProperty);
			m_EdgeLength = new EditableDoubleViewModel(&nativeModel->EdgeLength);
			RegisterPropertyDestroyer(DestroyEdgeLengthProperty);
			m_MaximumIterations = new EditableIntViewModel(&nativeModel->MaximumIterations);
			RegisterPropertyDestroyer(DestroyMaximumIterationsProperty);
			// Registration order here fixes destroy order: these bool, int and colour editors are
			// released after the numeric ones and before the commands.
			m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
			m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
			m_Level = new EditableIntViewModel(&nativeModel->Level);
			RegisterPropertyDestroyer(DestroyLevelProperty);
			m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
			RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
			m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
			RegisterPropertyDestroyer(DestroyResultColorProperty);
			// As in DialogViewModel, each command resolves RawNativeModel when executed, so it
			// works through whatever handle the base holds at that moment.
			m_SelectTargetCommand = new ActionCommand(() => RawNativeModel->SelectTarget());
			RegisterPropertyDestroyer(DestroySelectTargetCommandProperty);
			m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
			RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
			m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
			RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
			m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
			RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
		}

		public EditableSelectionTypeViewModel SelectionTypeAs => m_SelectionTypeAs;

		public EditableStringViewModel SelectionTarget => m_SelectionTarget;

		public EditableEntityMethodViewModel EntityMethodAs => m_EntityMethodAs;

		public EditableCalculationTypeViewModel CalculationTypeAs => m_CalculationTypeAs;

		public EditableDoubleViewModel CurvatureTolerance => m_CurvatureTolerance;

		public EditableDoubleViewModel Gamma => m_Gamma;

		public EditableDoubleViewModel PreservationAngle => m_PreservationAngle;

		public EditableDoubleViewModel EdgeLength => m_EdgeLength;

		public EditableIntViewModel MaximumIterations => m_MaximumIterations;

		public EditableBoolViewModel UseNewAttributeColor => m_UseNewAttributeColor;

		public EditableBoolViewModel UseNewAttributeLevel => m_UseNewAttributeLevel;

		public EditableIntViewModel Level => m_Level;

		public EditableBoolViewModel AutoPreview => m_AutoPreview;

		public EditableColorViewModel ResultColor => m_ResultColor;

		/// <summary>
		/// Runs first among this class's destroyers because it was registered first. The field is
		/// nulled before the notice so listeners see null, and only then is the editor disposed.
		/// </summary>
		private void DestroySelectionTypeAsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableSelectionTypeViewModel selectionTypeAs = m_SelectionTypeAs;
			m_SelectionTypeAs = null;
			RaisePropertyChanged("SelectionTypeAs");
			selectionTypeAs?.Dispose();
		}

		/// <summary>
		/// If the field is already null, the notice is still raised and ?.Dispose skips the
		/// release.
		/// </summary>
		private void DestroySelectionTargetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel selectionTarget = m_SelectionTarget;
			m_SelectionTarget = null;
			RaisePropertyChanged("SelectionTarget");
			selectionTarget?.Dispose();
		}

		public ModalContentBaseViewModelStack ModalContentStack => m_ModalContentStack;

		/// <summary>
		/// Treated like the native-backed editors: cleared, announced, then disposed.
		/// </summary>
		private void DestroyModalContentStackProperty()
		{
			m_InPropertyDestroyer = true;
			ModalContentBaseViewModelStack modalContentStack = m_ModalContentStack;
			m_ModalContentStack = null;
			RaisePropertyChanged("ModalContentStack");
			modalContentStack?.Dispose();
		}

		/// <summary>
		/// Disposing this editor sets its own flag and then runs the AssignableValueViewModel4
		/// cleanup through base.Dispose.
		/// </summary>
		private void DestroyEntityMethodAsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableEntityMethodViewModel entityMethodAs = m_EntityMethodAs;
			m_EntityMethodAs = null;
			RaisePropertyChanged("EntityMethodAs");
			entityMethodAs?.Dispose();
		}

		/// <summary>
		/// The editor's Dispose sets its flag and then defers to CalculationTypeEditor's cleanup.
		/// </summary>
		private void DestroyCalculationTypeAsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableCalculationTypeViewModel calculationTypeAs = m_CalculationTypeAs;
			m_CalculationTypeAs = null;
			RaisePropertyChanged("CalculationTypeAs");
			calculationTypeAs?.Dispose();
		}

		/// <summary>
		/// The numeric destroyers below keep the same capture, clear, notify, dispose order.
		/// Disposing before clearing would let a listener reach a disposed editor.
		/// </summary>
		private void DestroyCurvatureToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel curvatureTolerance = m_CurvatureTolerance;
			m_CurvatureTolerance = null;
			RaisePropertyChanged("CurvatureTolerance");
			curvatureTolerance?.Dispose();
		}

		private void DestroyGammaProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel gamma = m_Gamma;
			m_Gamma = null;
			RaisePropertyChanged("Gamma");
			gamma?.Dispose();
		}

		private void DestroyPreservationAngleProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel preservationAngle = m_PreservationAngle;
			m_PreservationAngle = null;
			RaisePropertyChanged("PreservationAngle");
			preservationAngle?.Dispose();
		}

		private void DestroyEdgeLengthProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel edgeLength = m_EdgeLength;
			m_EdgeLength = null;
			RaisePropertyChanged("EdgeLength");
			edgeLength?.Dispose();
		}

		private void DestroyMaximumIterationsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel maximumIterations = m_MaximumIterations;
			m_MaximumIterations = null;
			RaisePropertyChanged("MaximumIterations");
			maximumIterations?.Dispose();
		}

		private void DestroyUseNewAttributeColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel useNewAttributeColor = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			RaisePropertyChanged("UseNewAttributeColor");
			useNewAttributeColor?.Dispose();
		}

		private void DestroyUseNewAttributeLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel useNewAttributeLevel = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			RaisePropertyChanged("UseNewAttributeLevel");
			useNewAttributeLevel?.Dispose();
		}

		private void DestroyLevelProperty()
		{
			// Level and MaximumIterations both use EditableIntViewModel; their destroyers differ
			// only in field and property name.
			m_InPropertyDestroyer = true;
			EditableIntViewModel level = m_Level;
			m_Level = null;
			RaisePropertyChanged("Level");
			level?.Dispose();
		}

		private void DestroyAutoPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel autoPreview = m_AutoPreview;
			m_AutoPreview = null;
			RaisePropertyChanged("AutoPreview");
			autoPreview?.Dispose();
		}

		/// <summary>
		/// The last editor destroyer registered, so ResultColor is released just before the
		/// commands.
		/// </summary>
		private void DestroyResultColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableColorViewModel resultColor = m_ResultColor;
			m_ResultColor = null;
			RaisePropertyChanged("ResultColor");
			resultColor?.Dispose();
		}

		[DisplayName("SelectTargetCommand")]
		public ICommand SelectTargetCommand => m_SelectTargetCommand;

		/// <summary>
		/// A command is disposed only when its runtime type implements IDisposable; otherwise it is
		/// just dropped.
		/// </summary>
		private void DestroySelectTargetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectTargetCommand = m_SelectTargetCommand;
			m_SelectTargetCommand = null;
			RaisePropertyChanged("SelectTargetCommand");
			(selectTargetCommand as IDisposable)?.Dispose();
		}

		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand => m_SelectColorCommand;

		/// <summary>
		/// Like the other command destroyers, raises the notice before disposal so a bound control
		/// drops its command first.
		/// </summary>
		private void DestroySelectColorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectColorCommand = m_SelectColorCommand;
			m_SelectColorCommand = null;
			RaisePropertyChanged("SelectColorCommand");
			(selectColorCommand as IDisposable)?.Dispose();
		}

		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand => m_SelectLevelCommand;

		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand selectLevelCommand = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");
			(selectLevelCommand as IDisposable)?.Dispose();
		}

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand;

		/// <summary>
		/// Registered last, so it is the final destroyer of this class to run.
		/// </summary>
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand previewCommand = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			(previewCommand as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The flag is local to this class. The registered destroyers and handle release all happen
		/// in base.Dispose, which is reached through finally even if this block throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
