/*
 * Exposes a dialog's settings as child view models and commands: a selection type, a target
 * string, an entity method, a calculation type, four doubles, two ints, three bools, a modal
 * content stack and four commands. Every property uses the same private setter. It stores the new
 * instance, raises PropertyChanged, and then disposes the instance it replaced. Each non-null
 * assignment also registers a destroyer callback with the base class, and that callback writes
 * back through the same setter, so any value the base supplies gets the same notify-and-dispose
 * handling. Three nested classes subclass the enum-based child view models, and every Dispose
 * override chains to its base.
 */
using QuameFen.MVVM;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;


namespace DrabeVex.Interop
{
	public class MeshRefineManagerViewModel : DialogViewModel9
	{
		/// <summary>
		/// Its member names are the strings that EditableSelectionTypeBaseViewModel's assign-value
		/// handler parses, so renaming a member changes which input text is accepted.
		/// </summary>
		public enum SelectionType
		{
			Mesh,
			Facets,
		}

		public enum CalculationType
		{
			Anisotropic,
			Isotropic
		}

		public enum EntityMethod
		{
			Modify,
			Copy,
		}

		/// <summary>
		/// Set on the first Dispose(true). It does not stop base.Dispose from running again on
		/// later calls.
		/// </summary>
		bool m_IsDisposed;

		private EditableSelectionTypeViewModel m_SelectionTypeAs;
		public EditableSelectionTypeViewModel SelectionTypeAs
		{
			get
			{
				return m_SelectionTypeAs;
			}
			// Only this class can set the property. The destroyer lambda captures the setter, so a
			// base-class call goes through the same swap-notify-dispose steps.
			private set
			{
				if (value != null)
				{
					// Registration happens on every non-null assignment, before the equality
					// check, so assigning the current instance again still registers a callback.
					RegisterSelectionTypePropertyDestroyer(new Action<EditableSelectionTypeViewModel>(vm => SelectionTypeAs = vm));
				}
				// Keep a reference to the old child so it can be disposed once the field no longer
				// points at it.
				EditableSelectionTypeViewModel disposedVM = m_SelectionTypeAs;
				// This is a reference comparison. Reassigning the current instance raises no
				// notification and disposes nothing, which keeps a live child from being disposed.
				if (disposedVM != value)
				{
					m_SelectionTypeAs = value;
					// The notification fires before the old child is disposed, so bindings move to
					// the new instance while the old one is still usable.
					RaisePropertyChanged("SelectionTypeAs");
					if (disposedVM != null)
					{
						// This property owns its child: once a child is replaced (including by
						// null), it is disposed and must not be reused elsewhere.
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableStringViewModel m_SelectionTarget;
		public EditableStringViewModel SelectionTarget
		{
			get
			{
				return m_SelectionTarget;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(vm => SelectionTarget = vm));
				}
				EditableStringViewModel disposedVM = m_SelectionTarget;
				if (disposedVM != value)
				{
					m_SelectionTarget = value;
					RaisePropertyChanged("SelectionTarget");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private ModalContentBaseViewModelStack m_ModalContentStack;
		public ModalContentBaseViewModelStack ModalContentStack
		{
			get
			{
				return m_ModalContentStack;
			}
			private set
			{
				if (value != null)
				{
					// The modal content stack follows the same ownership rule, so setting a new
					// stack disposes the previous one and everything it disposes in turn.
					RegisterModalStackPropertyDestroyer(new Action<ModalContentBaseViewModelStack>(vm => ModalContentStack = vm));
				}
				ModalContentBaseViewModelStack disposedVM = m_ModalContentStack;
				if (disposedVM != value)
				{
					m_ModalContentStack = value;
					RaisePropertyChanged("ModalContentStack");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableEntityMethodViewModel m_EntityMethodAs;
		public EditableEntityMethodViewModel EntityMethodAs
		{
			get
			{
				return m_EntityMethodAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterEntityMethodPropertyDestroyer(new Action<EditableEntityMethodViewModel>(vm => EntityMethodAs = vm));
				}
				EditableEntityMethodViewModel disposedVM = m_EntityMethodAs;
				if (disposedVM != value)
				{
					m_EntityMethodAs = value;
					RaisePropertyChanged("EntityMethodAs");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableCalculationTypeViewModel m_CalculationTypeAs;
		public EditableCalculationTypeViewModel CalculationTypeAs
		{
			get
			{
				return m_CalculationTypeAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterCalculationTypePropertyDestroyer(new Action<EditableCalculationTypeViewModel>(vm => CalculationTypeAs = vm));
				}
				EditableCalculationTypeViewModel disposedVM = m_CalculationTypeAs;
				if (disposedVM != value)
				{
					m_CalculationTypeAs = value;
					RaisePropertyChanged("CalculationTypeAs");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableDoubleViewModel m_CurvatureTolerance;
		public EditableDoubleViewModel CurvatureTolerance
		{
			get
			{
				return m_CurvatureTolerance;
			}
			private set
			{
				if (value != null)
				{
					// All four double settings register through RegisterDoublePropertyDestroyer,
					// each with a lambda bound to its own property.
					RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(vm => CurvatureTolerance = vm));
				}
				EditableDoubleViewModel disposedVM = m_CurvatureTolerance;
				if (disposedVM != value)
				{
					m_CurvatureTolerance = value;
					RaisePropertyChanged("CurvatureTolerance");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableDoubleViewModel m_Gamma;
		public EditableDoubleViewModel Gamma
		{
			get
			{
				return m_Gamma;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(vm => Gamma = vm));
				}
				EditableDoubleViewModel disposedVM = m_Gamma;
				if (disposedVM != value)
				{
					m_Gamma = value;
					RaisePropertyChanged("Gamma");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableDoubleViewModel m_PreservationAngle;
		public EditableDoubleViewModel PreservationAngle
		{
			get
			{
				return m_PreservationAngle;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(vm => PreservationAngle = vm));
				}
				EditableDoubleViewModel disposedVM = m_PreservationAngle;
				if (disposedVM != value)
				{
					m_PreservationAngle = value;
					RaisePropertyChanged("PreservationAngle");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableDoubleViewModel m_EdgeLength;
		public EditableDoubleViewModel EdgeLength
		{
			get
			{
				return m_EdgeLength;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(vm => EdgeLength = vm));
				}
				EditableDoubleViewModel disposedVM = m_EdgeLength;
				if (disposedVM != value)
				{
					m_EdgeLength = value;
					RaisePropertyChanged("EdgeLength");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableIntViewModel m_MaximumIterations;
		public EditableIntViewModel MaximumIterations
		{
			get
			{
				return m_MaximumIterations;
			}
			private set
			{
				if (value != null)
				{
					// MaximumIterations and Level share the int registration but keep separate
					// backing fields.
					RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(vm => MaximumIterations = vm));
				}
				EditableIntViewModel disposedVM = m_MaximumIterations;
				if (disposedVM != value)
				{
					m_MaximumIterations = value;
					RaisePropertyChanged("MaximumIterations");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableBoolViewModel m_UseNewAttributeColor;
		public EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				return m_UseNewAttributeColor;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(vm => UseNewAttributeColor = vm));
				}
				EditableBoolViewModel disposedVM = m_UseNewAttributeColor;
				if (disposedVM != value)
				{
					m_UseNewAttributeColor = value;
					RaisePropertyChanged("UseNewAttributeColor");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableBoolViewModel m_UseNewAttributeLevel;
		public EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				return m_UseNewAttributeLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(vm => UseNewAttributeLevel = vm));
				}
				EditableBoolViewModel disposedVM = m_UseNewAttributeLevel;
				if (disposedVM != value)
				{
					m_UseNewAttributeLevel = value;
					RaisePropertyChanged("UseNewAttributeLevel");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableIntViewModel m_Level;
		public EditableIntViewModel Level
		{
			get
			{
				return m_Level;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(vm => Level = vm));
				}
				EditableIntViewModel disposedVM = m_Level;
				if (disposedVM != value)
				{
					m_Level = value;
					RaisePropertyChanged("Level");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private EditableBoolViewModel m_AutoPreview;
		public EditableBoolViewModel AutoPreview
		{
			get
			{
				return m_AutoPreview;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(vm => AutoPreview = vm));
				}
				EditableBoolViewModel disposedVM = m_AutoPreview;
				if (disposedVM != value)
				{
					m_AutoPreview = value;
					RaisePropertyChanged("AutoPreview");
					if (disposedVM != null)
					{
						disposedVM.Dispose();
					}
				}
			}
		}

		private ICommand m_SelectTargetCommand;
		/// <summary>
		/// DisplayName carries the short command name "SelectTarget" on the property's metadata,
		/// apart from the property's own name.
		/// </summary>
		[DisplayName("SelectTarget")]
		public ICommand SelectTargetCommand
		{
			get
			{
				return m_SelectTargetCommand;
			}
			private set
			{
				if (value != null)
				{
					// Command properties register through RegisterCommandDestroyer, which takes a
					// plain ICommand callback.
					RegisterCommandDestroyer(new Action<ICommand>(command => SelectTargetCommand = command));
				}
				ICommand oldCommand = m_SelectTargetCommand;
				if (oldCommand != value)
				{
					m_SelectTargetCommand = value;
					RaisePropertyChanged("SelectTargetCommand");
					// ICommand does not require IDisposable, so the old command is disposed only
					// when it implements it. Other commands are just dropped.
					IDisposable disposedService = oldCommand as IDisposable;
					if (disposedService != null)
					{
						disposedService.Dispose();
					}
				}
			}
		}

		private ICommand m_SelectColorCommand;
		[DisplayName("SelectColor")]
		public ICommand SelectColorCommand
		{
			get
			{
				return m_SelectColorCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(new Action<ICommand>(command => SelectColorCommand = command));
				}
				ICommand oldCommand = m_SelectColorCommand;
				if (oldCommand != value)
				{
					m_SelectColorCommand = value;
					RaisePropertyChanged("SelectColorCommand");
					IDisposable disposedService = oldCommand as IDisposable;
					if (disposedService != null)
					{
						disposedService.Dispose();
					}
				}
			}
		}

		private ICommand m_SelectLevelCommand;
		[DisplayName("SelectLevel")]
		public ICommand SelectLevelCommand
		{
			get
			{
				return m_SelectLevelCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(new Action<ICommand>(command => SelectLevelCommand = command));
				}
				ICommand oldCommand = m_SelectLevelCommand;
				if (oldCommand != value)
				{
					m_SelectLevelCommand = value;
					RaisePropertyChanged("SelectLevelCommand");
					IDisposable disposedService = oldCommand as IDisposable;
					if (disposedService != null)
					{
						disposedService.Dispose();
					}
				}
			}
		}

		private ICommand m_PreviewCommand;
		[DisplayName("Preview")]
		public ICommand PreviewCommand
		{
			get
			{
				return m_PreviewCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(new Action<ICommand>(command => PreviewCommand = command));
				}
				ICommand oldCommand = m_PreviewCommand;
				if (oldCommand != value)
				{
					m_PreviewCommand = value;
					RaisePropertyChanged("PreviewCommand");
					IDisposable disposedService = oldCommand as IDisposable;
					if (disposedService != null)
					{
						disposedService.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Adds only a dispose override to CalculationTypeViewModel. It is the type held by
		/// CalculationTypeAs.
		/// </summary>
		public class EditableCalculationTypeViewModel : CalculationTypeViewModel
		{
			bool m_IsDisposed;

			/// <summary>
			/// HandleProcessCorruptedStateExceptions lets this method see corrupted-state
			/// exceptions under the .NET Framework. The finally block still guarantees the base
			/// call.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					// execute dispose of this object
					try
					{
						// The flag is set only on the managed path; the finalizer path below
						// leaves it untouched.
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						// Runs in finally, so the base releases its resources even if the flag
						// update throws.
						base.Dispose(true);
					}
				}
				else
				{
					// On the finalizer path this class has nothing of its own to release, so it
					// only forwards false to the base.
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
		/// Has the same shape as the nested calculation-type class, over EntityMethodViewModel, and
		/// is held by EntityMethodAs.
		/// </summary>
		public class EditableEntityMethodViewModel : EntityMethodViewModel
		{
			bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					// execute dispose of this object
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
		/// Extends the string-assignable SelectionType view model defined with
		/// EditableEnumViewModelBase. It is the type of SelectionTypeAs.
		/// </summary>
		public class EditableSelectionTypeViewModel : EditableSelectionTypeBaseViewModel
		{
			bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					// execute dispose of this object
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
		/// Releases only this dialog's own state. Child view models are disposed through their
		/// setters when replaced, not here.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// execute dispose of this object
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// This is the point where Dispose(true) reaches DialogViewModel9, whatever the
					// flag says.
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
					// The finalizer path sets no flag and goes straight to the base with false.
					base.Dispose(false);
				}
			}
		}
	}
}
