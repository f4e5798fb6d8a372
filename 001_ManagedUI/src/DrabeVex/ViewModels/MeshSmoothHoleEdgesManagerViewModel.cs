/*
 * Exposes the native model passed to the constructor to bindings as a set of editable value view
 * models and commands. The constructor wraps each native member in a matching editable view model
 * and each native action in an ActionCommand. After each one it registers a matching Destroy
 * method through RegisterPropertyDestroyer, so the destroyers are registered in construction
 * order. Each Destroy method nulls its field, raises PropertyChanged for that property, and then
 * disposes the old object. The nested types give the ResultUsing setting its own enum and its own
 * disposal step.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using QuameFen.MVVM;
namespace DrabeVex.ViewModels
{
	public class MeshSmoothHoleEdgesManagerViewModel : DialogViewModel4
	{
		/// <summary>
		/// Copy is implicitly 0 and Modify is 1. EditableEnumViewModel2 casts the native integer
		/// straight to this type, so these numbers must stay in step with the values the native
		/// side stores.
		/// </summary>
		public enum ResultMethod
		{
			Copy,
			Modify
		}

		/// <summary>
		/// Wraps the native ResultUsing editable value. Everything it shows comes from
		/// EditableEnumViewModel2; this class only adds its own disposal flag.
		/// </summary>
		public class EditableResultMethodViewModel : EditableEnumViewModel2
		{
			public unsafe EditableResultMethodViewModel(IMeshSmoothHoleEdgesManager.IEditableResultMethod* nativeModel) : base(nativeModel)
			{
			}

			#region "IDisposable"

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S3218:Inner class members should not shadow outer class \"static\" or type members", Justification = "Sonar Issue #4190")]
			private bool m_IsDisposed = false;

			/// <summary>
			/// On the managed path it marks itself disposed once. In both paths the finally hands
			/// the same flag on to the base, so base cleanup runs even if the local step throws,
			/// and again on a repeat call.
			/// </summary>
			protected override void Dispose(bool isDisposing)
			{
				if (isDisposing)
				{
					try
					{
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

					}
					finally
					{
						base.Dispose(false);
					}
				}

			}

			#endregion
		}

		/// <summary>
		/// Most view models receive the address of their member inside the native model, so edits
		/// act on that memory directly and the native object must outlive this view model.
		/// SelectionTarget is the exception: the member itself is passed rather than its address.
		/// EntityReferences starts empty and is not tied to any native member here.
		/// </summary>
		public unsafe MeshSmoothHoleEdgesManagerViewModel(IMeshSmoothHoleEdgesManager* nativeModel) : base(nativeModel)
		{
			m_ResultUsing = new EditableResultMethodViewModel(&nativeModel->ResultUsing);
			// Registering right after each field is created keeps the destroyers in the same order
			// as construction. ResultUsing is first and ListLostFocusCommand is last.
			RegisterPropertyDestroyer(DestroyResultUsingProperty);
			m_LimitAngle = new EditableDoubleViewModel(&nativeModel->LimitAngle);
			RegisterPropertyDestroyer(DestroyLimitAngleProperty);
			m_SelectionTarget = new EditableStringViewModel(nativeModel->SelectionTarget, 64);
			RegisterPropertyDestroyer(DestroySelectionTargetProperty);
			m_EntityReferences = new EntityReferenceViewModelCollection();
			RegisterPropertyDestroyer(DestroyEntityReferencesProperty);
			m_AutomaticallyPreviewResults = new EditableBoolViewModel(&nativeModel->AutomaticallyPreviewResults);
			RegisterPropertyDestroyer(DestroyAutomaticallyPreviewResultsProperty);
			m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
			m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
			m_Level = new EditableIntViewModel(&nativeModel->Level);
			RegisterPropertyDestroyer(DestroyLevelProperty);
			m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
			RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
			m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
			RegisterPropertyDestroyer(DestroyResultColorProperty);
			// Each command lambda reads RawNativeModel when it executes, not when it is built, so
			// it calls whatever native model the handle holds at that moment.
			m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
			RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
			m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
			RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
			m_SelectMeshCommand = new ActionCommand(() => RawNativeModel->SelectMesh());
			RegisterPropertyDestroyer(DestroySelectMeshCommandProperty);
			m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
			RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
			m_RemoveEdgesCommand = new ActionCommand(() => RawNativeModel->RemoveEdges());
			RegisterPropertyDestroyer(DestroyRemoveEdgesCommandProperty);
			m_SelectEdgesCommand = new ActionCommand(() => RawNativeModel->SelectEdges());
			RegisterPropertyDestroyer(DestroySelectEdgesCommandProperty);
			m_ReselectEdgesCommand = new ActionCommand(() => RawNativeModel->ReselectEdges());
			RegisterPropertyDestroyer(DestroyReselectEdgesCommandProperty);
			m_ListGotFocusCommand = new ActionCommand(() => RawNativeModel->ListGotFocus());
			RegisterPropertyDestroyer(DestroyListGotFocusCommandProperty);
			m_ListLostFocusCommand = new ActionCommand(() => RawNativeModel->ListLostFocus());
			RegisterPropertyDestroyer(DestroyListLostFocusCommandProperty);
		}

		#region "IDisposable"

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S3218:Inner class members should not shadow outer class \"static\" or type members", Justification = "Sonar Issue #4190")]
		private bool m_IsDisposed = false;

		/// <summary>
		/// Follows the same pattern as the nested class. The local flag is set once, and the
		/// finally always forwards the same disposing flag to the base, even on a repeat call.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				try
				{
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

				}
				finally
				{
					base.Dispose(false);
				}
			}

		}

		#endregion

		/// <summary>
		/// Owned by this view model: its destroyer disposes it, so callers must not dispose it
		/// themselves.
		/// </summary>
		MeshSmoothHoleEdgesManagerViewModel.EditableResultMethodViewModel m_ResultUsing = null;

		public EditableResultMethodViewModel ResultUsing
		{
			get { return m_ResultUsing; }
		}

		/// <summary>
		/// Nulls the field and raises PropertyChanged before disposing, so a binding that re-reads
		/// ResultUsing gets null rather than a disposed object. m_InPropertyDestroyer is set and
		/// left true.
		/// </summary>
		private void DestroyResultUsingProperty()
		{
			m_InPropertyDestroyer = true;
			MeshSmoothHoleEdgesManagerViewModel.EditableResultMethodViewModel oldValue = m_ResultUsing;
			m_ResultUsing = null;
			RaisePropertyChanged("ResultUsing");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableDoubleViewModel m_LimitAngle = null;

		public EditableDoubleViewModel LimitAngle
		{
			get { return m_LimitAngle; }
		}

		/// <summary>
		/// Same order as DestroyResultUsingProperty. A second call finds the field null, raises
		/// PropertyChanged again and disposes nothing.
		/// </summary>
		private void DestroyLimitAngleProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = m_LimitAngle;
			m_LimitAngle = null;
			RaisePropertyChanged("LimitAngle");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableStringViewModel m_SelectionTarget = null;

		public EditableStringViewModel SelectionTarget
		{
			get { return m_SelectionTarget; }
		}

		/// <summary>
		/// Disposes the SelectionTarget view model only after bindings have been told the property
		/// is now null.
		/// </summary>
		private void DestroySelectionTargetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel oldValue = m_SelectionTarget;
			m_SelectionTarget = null;
			RaisePropertyChanged("SelectionTarget");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		/// <summary>
		/// Created empty by the constructor rather than from a native member, yet it is torn down
		/// by its destroyer like the native-backed values.
		/// </summary>
		private EntityReferenceViewModelCollection m_EntityReferences = null;

		public EntityReferenceViewModelCollection EntityReferences
		{
			get { return m_EntityReferences; }
		}

		/// <summary>
		/// The null check covers a collection that an earlier call already cleared.
		/// </summary>
		private void DestroyEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection oldValue = m_EntityReferences;
			m_EntityReferences = null;
			RaisePropertyChanged("EntityReferences");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableBoolViewModel m_AutomaticallyPreviewResults = null;

		public EditableBoolViewModel AutomaticallyPreviewResults
		{
			get { return m_AutomaticallyPreviewResults; }
		}

		/// <summary>
		/// Same clear, notify, then dispose sequence as the other editable-value destroyers.
		/// </summary>
		private void DestroyAutomaticallyPreviewResultsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_AutomaticallyPreviewResults;
			m_AutomaticallyPreviewResults = null;
			RaisePropertyChanged("AutomaticallyPreviewResults");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableBoolViewModel m_UseNewAttributeLevel = null;

		public EditableBoolViewModel UseNewAttributeLevel
		{
			get { return m_UseNewAttributeLevel; }
		}

		private void DestroyUseNewAttributeLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_UseNewAttributeLevel;
			m_UseNewAttributeLevel = null;
			RaisePropertyChanged("UseNewAttributeLevel");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableBoolViewModel m_UseNewAttributeColor = null;

		public EditableBoolViewModel UseNewAttributeColor
		{
			get { return m_UseNewAttributeColor; }
		}

		private void DestroyUseNewAttributeColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_UseNewAttributeColor;
			m_UseNewAttributeColor = null;
			RaisePropertyChanged("UseNewAttributeColor");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableIntViewModel m_Level = null;

		public EditableIntViewModel Level
		{
			get { return m_Level; }
		}

		/// <summary>
		/// Notifies before disposing, so a bound control never reads the disposed
		/// EditableIntViewModel through Level.
		/// </summary>
		private void DestroyLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel oldValue = m_Level;
			m_Level = null;
			RaisePropertyChanged("Level");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		private EditableBoolViewModel m_SeparateByLevel = null;

		public EditableBoolViewModel SeparateByLevel
		{
			get { return m_SeparateByLevel; }
		}

		private void DestroySeparateByLevelProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_SeparateByLevel;
			m_SeparateByLevel = null;
			RaisePropertyChanged("SeparateByLevel");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		/// <summary>
		/// Backed by the ResultColor member's address, like the other editable values.
		/// </summary>
		private EditableColorViewModel m_ResultColor = null;

		public EditableColorViewModel ResultColor
		{
			get { return m_ResultColor; }
		}

		/// <summary>
		/// Clears and disposes the color view model in the same order as the other destroyers.
		/// </summary>
		private void DestroyResultColorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableColorViewModel oldValue = m_ResultColor;
			m_ResultColor = null;
			RaisePropertyChanged("ResultColor");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}

		/// <summary>
		/// Commands are held as ICommand, so their destroyers can dispose one only if its runtime
		/// type also implements IDisposable.
		/// </summary>
		private ICommand m_SelectColorCommand = null;

		[DisplayName("SelectColorCommand")]
		public ICommand SelectColorCommand
		{
			get { return m_SelectColorCommand; }
		}

		/// <summary>
		/// The as-cast yields null for a command that is not IDisposable, so such a command is only
		/// cleared and announced, not disposed.
		/// </summary>
		private void DestroySelectColorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_SelectColorCommand;
			m_SelectColorCommand = null;
			RaisePropertyChanged("SelectColorCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_SelectLevelCommand = null;

		[DisplayName("SelectLevelCommand")]
		public ICommand SelectLevelCommand
		{
			get { return m_SelectLevelCommand; }
		}

		/// <summary>
		/// Same pattern as DestroySelectColorCommandProperty, applied to the level-selection
		/// command.
		/// </summary>
		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_SelectMeshCommand = null;

		[DisplayName("SelectMeshCommand")]
		public ICommand SelectMeshCommand
		{
			get { return m_SelectMeshCommand; }
		}

		private void DestroySelectMeshCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_SelectMeshCommand;
			m_SelectMeshCommand = null;
			RaisePropertyChanged("SelectMeshCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_PreviewCommand = null;

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand
		{
			get { return m_PreviewCommand; }
		}

		/// <summary>
		/// Clears the preview command so bindings stop invoking the native Preview action before
		/// the command object is disposed.
		/// </summary>
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_RemoveEdgesCommand = null;

		[DisplayName("RemoveEdgesCommand")]
		public ICommand RemoveEdgesCommand
		{
			get { return m_RemoveEdgesCommand; }
		}

		/// <summary>
		/// Same clear, notify, then conditional-dispose sequence as the other command destroyers.
		/// </summary>
		private void DestroyRemoveEdgesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_RemoveEdgesCommand;
			m_RemoveEdgesCommand = null;
			RaisePropertyChanged("RemoveEdgesCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_SelectEdgesCommand = null;

		[DisplayName("SelectEdgesCommand")]
		public ICommand SelectEdgesCommand
		{
			get { return m_SelectEdgesCommand; }
		}

		private void DestroySelectEdgesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_SelectEdgesCommand;
			m_SelectEdgesCommand = null;
			RaisePropertyChanged("SelectEdgesCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_ReselectEdgesCommand = null;

		[DisplayName("ReselectEdgesCommand")]
		public ICommand ReselectEdgesCommand
		{
			get { return m_ReselectEdgesCommand; }
		}

		/// <summary>
		/// A repeat call sees null, raises PropertyChanged again, and the as-cast on null skips
		/// disposal.
		/// </summary>
		private void DestroyReselectEdgesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_ReselectEdgesCommand;
			m_ReselectEdgesCommand = null;
			RaisePropertyChanged("ReselectEdgesCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_ListGotFocusCommand = null;

		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand
		{
			get { return m_ListGotFocusCommand; }
		}

		/// <summary>
		/// Clears the got-focus command; its lambda would otherwise keep calling ListGotFocus on
		/// the native model.
		/// </summary>
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

		private ICommand m_ListLostFocusCommand = null;

		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand
		{
			get { return m_ListLostFocusCommand; }
		}

		/// <summary>
		/// Registered last in the constructor, so it is the last of this class's destroyers in the
		/// chain.
		/// </summary>
		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oldValue = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			IDisposable disposableCommand = oldValue as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
		}

	}
}
