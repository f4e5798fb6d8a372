/*
 * Groups ten editable child view models, a modal content stack and four commands into one view
 * model, each kept in a private field behind a public getter and a private setter. Every setter
 * runs the same sequence: register a callback that reassigns the property, store the new value,
 * raise PropertyChanged with the property name, then dispose the value it replaced. The three
 * nested subclasses add only a disposed flag and a Dispose override to their bases. Dispose here
 * and in each nested class sets its own flag on the managed path and always forwards to the base
 * from a finally block.
 */
namespace DrabeVex.Interop {
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.Windows;
	using global::System.Windows.Input;
	using global::ManagedUI.Interop;
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;

	public class MeshSmoothAreaManagerViewModel : DialogCommands2 {
		/// <summary>
		/// Numeric values are given explicitly, so 0 and 1 keep their meaning even if the members
		/// are reordered.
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
		/// This is the type of ValueViewModelBase.Value, and AssignableValueViewModel turns strings
		/// into it by member name, so renaming a member changes which strings it accepts; for
		/// example "Average" maps to 3.
		/// </summary>
		public enum SmoothingMethod
		{
			PreserveCurvature = 0,
			MinimizeCurvature = 1,
			MinimizeArea = 2,
			Average = 3
		}

		/// <summary>
		/// Adds to its base only a private disposed flag and a Dispose override that sets it on the
		/// managed path and then hands both paths to the base.
		/// </summary>
		public class EditableEntityMethodViewModel : EntityMethodViewModel2 {
			private bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				// The finally block makes base.Dispose(true) run even if the flag update throws; a
				// second call finds the flag already set and still forwards to the base.
				if (disposing)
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
					// On the finalizer path other managed objects may already be finalized, so
					// nothing of this class is touched and only the base runs.
					try
					{
					}
					finally
					{
						base.Dispose(false);
					}
				}
			}
		}

		/// <summary>
		/// Same shape as EditableEntityMethodViewModel, applied to SelectionTypeViewModel: a
		/// disposed flag and a Dispose that always reaches the base.
		/// </summary>
		public class EditableSelectionTypeViewModel : SelectionTypeViewModel {
			private bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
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
		}

		/// <summary>
		/// Inherits AssignValueCommand, the SmoothingMethod Value and the lock and error flags from
		/// AssignableValueViewModel and ValueViewModelBase; its own disposed flag is separate from
		/// the flags of those bases.
		/// </summary>
		public class EditableSmoothingMethodViewModel : AssignableValueViewModel {
			private bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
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
		}

		/// <summary>
		/// Each nested class keeps its own private flag of the same name, so setting this one does
		/// not mark any child as disposed.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// The backing fields below are assigned only through their properties' private setters,
		/// which is what makes a replaced child get disposed.
		/// </summary>
		private EditableEntityMethodViewModel m_EntityMethodAs;

		private EditableSelectionTypeViewModel m_SelectionTypeAs;

		private EditableStringViewModel m_SelectionTarget;

		private EditableSmoothingMethodViewModel m_SmoothingMethodAs;

		private EditableIntViewModel m_MaximumIterations;

		private EditableBoolViewModel m_AutomaticallyPreviewResults;

		private EditableBoolViewModel m_UseNewAttributeColor;

		private EditableBoolViewModel m_UseNewAttributeLevel;

		private EditableIntViewModel m_Level;

		private EditableBoolViewModel m_SeparateByLevel;

		private ModalContentBaseViewModelStack m_ModalContentStack;

		/// <summary>
		/// Command fields are typed as ICommand, so their setters dispose a replaced command only
		/// if it also implements IDisposable.
		/// </summary>
		private ICommand m_SelectMeshCommand;

		private ICommand m_PreviewCommand;

		private ICommand m_SelectColorCommand;

		private ICommand m_SelectLevelCommand;

		public EditableEntityMethodViewModel EntityMethodAs
		{
			get
			{
				EditableEntityMethodViewModel result = m_EntityMethodAs;
				return result;
			}
			private set
			{
				// Each non-null assignment registers a callback that calls this setter again;
				// calling it with null clears the field and disposes the held child through the
				// branch below.
				if (value != null)
				{
					RegisterEntityMethodDestroyer(new Action<EditableEntityMethodViewModel>(v => EntityMethodAs = v));
				}
				// The old value is captured before the field changes so it can still be disposed
				// after listeners have been told about the new one.
				EditableEntityMethodViewModel editableEntityMethodViewModel = m_EntityMethodAs;
				// Assigning the value already held raises no notice and disposes nothing;
				// assigning null when the field is already null does the same.
				if (editableEntityMethodViewModel != value)
				{
					EditableEntityMethodViewModel editableEntityMethodViewModel2 = editableEntityMethodViewModel;
					m_EntityMethodAs = value;
					// The notice goes out before the old child is disposed, so a handler that
					// reads EntityMethodAs gets the new object, not the one about to be disposed.
					RaisePropertyChanged("EntityMethodAs");
					if (editableEntityMethodViewModel2 != null)
					{
						editableEntityMethodViewModel2.Dispose();
					}
				}
				// Keeps this instance reachable to the end of the setter, on the no-change path as
				// well, so a finalizer cannot run for it midway.
				GC.KeepAlive(this);
			}
		}

		public EditableSelectionTypeViewModel SelectionTypeAs
		{
			get
			{
				EditableSelectionTypeViewModel result = m_SelectionTypeAs;
				return result;
			}
			private set
			{
				if (value != null)
				{
					// Same register, store, notify, dispose order as EntityMethodAs, applied to
					// the selection type child.
					RegisterSelectionTypeDestroyer(new Action<EditableSelectionTypeViewModel>(v => SelectionTypeAs = v));
				}
				EditableSelectionTypeViewModel editableSelectionTypeViewModel = m_SelectionTypeAs;
				if (editableSelectionTypeViewModel != value)
				{
					EditableSelectionTypeViewModel editableSelectionTypeViewModel2 = editableSelectionTypeViewModel;
					m_SelectionTypeAs = value;
					RaisePropertyChanged("SelectionTypeAs");
					if (editableSelectionTypeViewModel2 != null)
					{
						editableSelectionTypeViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel SelectionTarget
		{
			get
			{
				EditableStringViewModel result = m_SelectionTarget;
				return result;
			}
			private set
			{
				// A null SelectionTarget skips registration but still disposes the previous string
				// child, so clearing the target releases it.
				if (value != null)
				{
					RegisterStringDestroyer(new Action<EditableStringViewModel>(v => SelectionTarget = v));
				}
				EditableStringViewModel editableStringViewModel = m_SelectionTarget;
				if (editableStringViewModel != value)
				{
					EditableStringViewModel editableStringViewModel2 = editableStringViewModel;
					m_SelectionTarget = value;
					RaisePropertyChanged("SelectionTarget");
					if (editableStringViewModel2 != null)
					{
						editableStringViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableSmoothingMethodViewModel SmoothingMethodAs
		{
			get
			{
				EditableSmoothingMethodViewModel result = m_SmoothingMethodAs;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterSmoothingMethodDestroyer(new Action<EditableSmoothingMethodViewModel>(v => SmoothingMethodAs = v));
				}
				EditableSmoothingMethodViewModel editableSmoothingMethodViewModel = m_SmoothingMethodAs;
				if (editableSmoothingMethodViewModel != value)
				{
					EditableSmoothingMethodViewModel editableSmoothingMethodViewModel2 = editableSmoothingMethodViewModel;
					m_SmoothingMethodAs = value;
					RaisePropertyChanged("SmoothingMethodAs");
					if (editableSmoothingMethodViewModel2 != null)
					{
						// For this child the call runs EditableSmoothingMethodViewModel's Dispose,
						// then AssignableValueViewModel's and ValueViewModelBase's, and ends in
						// NativeViewModelBase7, which clears its commands and resets and disposes
						// its native handles.
						editableSmoothingMethodViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableIntViewModel MaximumIterations
		{
			get
			{
				EditableIntViewModel result = m_MaximumIterations;
				return result;
			}
			private set
			{
				if (value != null)
				{
					// MaximumIterations and Level both register through RegisterIntDestroyer, each
					// with its own lambda that targets only its own setter.
					RegisterIntDestroyer(new Action<EditableIntViewModel>(v => MaximumIterations = v));
				}
				EditableIntViewModel editableIntViewModel = m_MaximumIterations;
				if (editableIntViewModel != value)
				{
					EditableIntViewModel editableIntViewModel2 = editableIntViewModel;
					m_MaximumIterations = value;
					RaisePropertyChanged("MaximumIterations");
					if (editableIntViewModel2 != null)
					{
						editableIntViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel AutomaticallyPreviewResults
		{
			get
			{
				EditableBoolViewModel result = m_AutomaticallyPreviewResults;
				return result;
			}
			private set
			{
				if (value != null)
				{
					// The lambda captures this and names a single property, so each boolean
					// callback clears only that property, even though all four share
					// RegisterBoolDestroyer.
					RegisterBoolDestroyer(new Action<EditableBoolViewModel>(v => AutomaticallyPreviewResults = v));
				}
				EditableBoolViewModel editableBoolViewModel = m_AutomaticallyPreviewResults;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
					m_AutomaticallyPreviewResults = value;
					RaisePropertyChanged("AutomaticallyPreviewResults");
					if (editableBoolViewModel2 != null)
					{
						editableBoolViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				EditableBoolViewModel result = m_UseNewAttributeColor;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(new Action<EditableBoolViewModel>(v => UseNewAttributeColor = v));
				}
				EditableBoolViewModel editableBoolViewModel = m_UseNewAttributeColor;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
					m_UseNewAttributeColor = value;
					RaisePropertyChanged("UseNewAttributeColor");
					if (editableBoolViewModel2 != null)
					{
						editableBoolViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				EditableBoolViewModel result = m_UseNewAttributeLevel;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(new Action<EditableBoolViewModel>(v => UseNewAttributeLevel = v));
				}
				EditableBoolViewModel editableBoolViewModel = m_UseNewAttributeLevel;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
					m_UseNewAttributeLevel = value;
					RaisePropertyChanged("UseNewAttributeLevel");
					if (editableBoolViewModel2 != null)
					{
						editableBoolViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableIntViewModel Level
		{
			get
			{
				EditableIntViewModel result = m_Level;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntDestroyer(new Action<EditableIntViewModel>(v => Level = v));
				}
				EditableIntViewModel editableIntViewModel = m_Level;
				if (editableIntViewModel != value)
				{
					EditableIntViewModel editableIntViewModel2 = editableIntViewModel;
					m_Level = value;
					RaisePropertyChanged("Level");
					if (editableIntViewModel2 != null)
					{
						editableIntViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel SeparateByLevel
		{
			get
			{
				EditableBoolViewModel result = m_SeparateByLevel;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(new Action<EditableBoolViewModel>(v => SeparateByLevel = v));
				}
				EditableBoolViewModel editableBoolViewModel = m_SeparateByLevel;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
					m_SeparateByLevel = value;
					RaisePropertyChanged("SeparateByLevel");
					if (editableBoolViewModel2 != null)
					{
						editableBoolViewModel2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public ModalContentBaseViewModelStack ModalContentStack
		{
			get
			{
				ModalContentBaseViewModelStack result = m_ModalContentStack;
				return result;
			}
			private set
			{
				if (value != null)
				{
					// The modal stack is handled like any child: replacing it, or clearing it with
					// null, disposes the stack it held.
					RegisterModalStackDestroyer(new Action<ModalContentBaseViewModelStack>(v => ModalContentStack = v));
				}
				ModalContentBaseViewModelStack modalContentBaseViewModelStack = m_ModalContentStack;
				if (modalContentBaseViewModelStack != value)
				{
					ModalContentBaseViewModelStack modalContentBaseViewModelStack2 = modalContentBaseViewModelStack;
					m_ModalContentStack = value;
					RaisePropertyChanged("ModalContentStack");
					if (modalContentBaseViewModelStack2 != null)
					{
						modalContentBaseViewModelStack2.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// DisplayName carries a shorter name than the property, but RaisePropertyChanged below
		/// passes the full name SelectMeshCommand, which is the name bindings to this property
		/// react to.
		/// </summary>
		[DisplayName("SelectMesh")]
		public ICommand SelectMeshCommand
		{
			get
			{
				ICommand result = m_SelectMeshCommand;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectMeshCommand = v);
				}
				ICommand iCommand = m_SelectMeshCommand;
				if (iCommand != value)
				{
					ICommand iCommand2 = iCommand;
					m_SelectMeshCommand = value;
					RaisePropertyChanged("SelectMeshCommand");
					// The pattern test disposes the replaced command only if it implements
					// IDisposable; any other command is simply dropped.
					if (iCommand2 is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("Preview")]
		public ICommand PreviewCommand
		{
			get
			{
				ICommand result = m_PreviewCommand;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => PreviewCommand = v);
				}
				ICommand previewCommand = m_PreviewCommand;
				if (previewCommand != value)
				{
					ICommand iCommand = previewCommand;
					m_PreviewCommand = value;
					RaisePropertyChanged("PreviewCommand");
					// Same rule as SelectMeshCommand: a replaced PreviewCommand is disposed only
					// when it implements IDisposable.
					if (iCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectColor")]
		public ICommand SelectColorCommand
		{
			get
			{
				ICommand result = m_SelectColorCommand;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectColorCommand = v);
				}
				ICommand iCommand = m_SelectColorCommand;
				if (iCommand != value)
				{
					ICommand iCommand2 = iCommand;
					m_SelectColorCommand = value;
					RaisePropertyChanged("SelectColorCommand");
					if (iCommand2 is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectLevel")]
		public ICommand SelectLevelCommand
		{
			get
			{
				ICommand result = m_SelectLevelCommand;
				return result;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectLevelCommand = v);
				}
				ICommand selectLevelCommand = m_SelectLevelCommand;
				if (selectLevelCommand != value)
				{
					ICommand iCommand = selectLevelCommand;
					m_SelectLevelCommand = value;
					RaisePropertyChanged("SelectLevelCommand");
					if (iCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// This override disposes none of the child properties itself; it only sets the outer flag
		/// and passes control to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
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
				// The finalizer path leaves the fields alone and only forwards false to the base.
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
