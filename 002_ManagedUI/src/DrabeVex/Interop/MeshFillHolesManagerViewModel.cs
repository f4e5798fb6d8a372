/*
 * Wraps an IMeshFillHolesManager in a bindable dialog view model. The constructor passes the
 * native pointer to the base class. It then builds one editable wrapper over the address of each
 * native setting field, one command per native action, and an empty hole-reference collection.
 * Every property shares one private-setter pattern: register a destroyer callback with the base
 * class for a non-null value, swap the backing field, raise PropertyChanged, and only then dispose
 * the replaced object. The wrappers point into the native object's memory, so they must not
 * outlive it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace DrabeVex.Interop
{
	/// <summary>
	/// Properties expose wrapper objects, not plain values. Swapping a wrapper is the only change
	/// the setters make, and each setter disposes the object it replaces.
	/// </summary>
	public class MeshFillHolesManagerViewModel : DialogViewModel7
	{
		/// <summary>
		/// Declaration order fixes the underlying values: Grid is 0 and Disc is 1 when cast to int.
		/// </summary>
		public enum ProjectionType
		{
			Grid,
			Disc
		}

		public enum EntityMethod
		{
			Modify,
			Copy
		}

		public enum CalculationType
		{
			EarClipping,
			PlanarProjection
		}

		/// <summary>
		/// The four choices are numbered 0 to 3 in the order listed, starting with
		/// PreserveCurvature.
		/// </summary>
		public enum SmoothingMethod
		{
			PreserveCurvature,
			MinimizeCurvature,
			MinimizeArea,
			Average
		}

		/// <summary>
		/// Set on the first disposing call to Dispose. Only that method's own guard reads it.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Each backing field below is replaced only through its private setter, which is what
		/// guarantees the previous wrapper is disposed exactly when it is swapped out.
		/// </summary>
		private EditableEntityMethodViewModel m_EntityMethodAs;

		private EditableCalculationTypeViewModel m_CalculationTypeAs;

		private EditableProjectionTypeViewModel m_ProjectionTypeAs;

		private EditableSmoothingMethodViewModel m_SmoothingMethodAs;

		private EditableDoubleViewModel m_Height;

		private EditableDoubleViewModel m_Angle;

		private EditableIntViewModel m_Points;

		private EditableIntViewModel m_MaximumIterations;

		private EditableBoolViewModel m_Smoothing;

		private EditableBoolViewModel m_UseNewAttributeColor;

		private EditableBoolViewModel m_UseNewAttributeLevel;

		private EditableIntViewModel m_Level;

		private EditableBoolViewModel m_AutomaticallyPreviewResults;

		/// <summary>
		/// Unlike the other wrappers, this collection is not given a native field address, so it
		/// starts empty.
		/// </summary>
		private EntityReferenceViewModelCollection m_EntityReferences;

		/// <summary>
		/// Command fields hold delegates into the native object. A replaced command is disposed
		/// only if its runtime type implements IDisposable.
		/// </summary>
		private ICommand m_SelectCommand;

		private ICommand m_SelectColorCommand;

		private ICommand m_SelectLevelCommand;

		private ICommand m_RemoveHolesCommand;

		private ICommand m_SelectHolesCommand;

		private ICommand m_ReselectHolesCommand;

		private ICommand m_ListGotFocusCommand;

		private ICommand m_ListLostFocusCommand;

		private ICommand m_PreviewCommand;

		/// <summary>
		/// The native object must stay alive as long as this view model. Each wrapper receives the
		/// address of a field inside it rather than a copy of the value, so freeing the native
		/// object first leaves every wrapper pointing at released memory.
		/// </summary>
		public unsafe MeshFillHolesManagerViewModel(IMeshFillHolesManager* nativeModel) : base(nativeModel)
		{
			// Assigning through the properties rather than the fields runs each setter. That
			// registers a destroyer callback for the wrapper and raises PropertyChanged. The old
			// field is null here, so nothing is disposed.
			this.EntityMethodAs = new EditableEntityMethodViewModel(&nativeModel->EntityMethodAs);
			this.CalculationTypeAs = new EditableCalculationTypeViewModel(&nativeModel->CalculationTypeAs);
			this.ProjectionTypeAs = new EditableProjectionTypeViewModel(&nativeModel->ProjectionTypeAs);
			this.SmoothingMethodAs = new EditableSmoothingMethodViewModel(&nativeModel->SmoothingMethodAs);
			this.Height = new EditableDoubleViewModel(&nativeModel->Height);
			this.Angle = new EditableDoubleViewModel(&nativeModel->Angle);
			this.Points = new EditableIntViewModel(&nativeModel->Points);
			this.MaximumIterations = new EditableIntViewModel(&nativeModel->MaximumIterations);
			this.Smoothing = new EditableBoolViewModel(&nativeModel->Smoothing);
			this.UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
			this.UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
			this.Level = new EditableIntViewModel(&nativeModel->Level);
			this.AutomaticallyPreviewResults = new EditableBoolViewModel(&nativeModel->AutomaticallyPreviewResults);
			this.EntityReferences = new EntityReferenceViewModelCollection();
			// Each lambda reads RawNativeModel when the command executes, not when it is created.
			// It therefore calls whatever native object the base class holds at that moment.
			this.SelectCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Select());
			this.SelectColorCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->SelectColor());
			this.SelectLevelCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->SelectLevel());
			this.RemoveHolesCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->RemoveHoles());
			this.SelectHolesCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->SelectHoles());
			this.ReselectHolesCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->ReselectHoles());
			this.ListGotFocusCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->ListGotFocus());
			this.ListLostFocusCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->ListLostFocus());
			this.PreviewCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->Preview());
		}

		/// <summary>
		/// CategoryAttribute groups this property under the named heading in property-grid style
		/// views. The same grouping appears on every property below.
		/// </summary>
		[CategoryAttribute("Entity")]
		public EditableEntityMethodViewModel EntityMethodAs
		{
			get
			{
				return this.m_EntityMethodAs;
			}
			// This setter pattern is repeated for every property in the class, so its steps are
			// explained once here.
			private set
			{
				// Every non-null assignment registers a callback that assigns this property
				// through the same setter. This happens even when the value equals the current
				// one. A null value is never registered.
				if (value != null)
				{
					this.RegisterEntityMethodPropertyDestroyer(new Action<EditableEntityMethodViewModel>(newValue => this.EntityMethodAs = newValue));
				}
				EditableEntityMethodViewModel entityMethodAs = this.m_EntityMethodAs;
				// This is a reference comparison. Assigning the instance already held skips both
				// the notification and the disposal.
				if (entityMethodAs != value)
				{
					EditableEntityMethodViewModel editableEntityMethodViewModel = entityMethodAs;
					// The field and the notification move to the new value before the old one is
					// disposed. Listeners reacting to PropertyChanged therefore read the new
					// wrapper, never a disposed one, from this property.
					this.m_EntityMethodAs = value;
					this.RaisePropertyChanged("EntityMethodAs");
					// Skipped when the property was empty, as on the first assignment from the
					// constructor. Assigning null disposes the previous wrapper and leaves the
					// property null.
					if (editableEntityMethodViewModel != null)
					{
						editableEntityMethodViewModel.Dispose();
					}
				}
				// Keeps this instance reachable until the setter ends, so finalization cannot
				// start while the registration and swap above are still running.
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Calculation")]
		public EditableCalculationTypeViewModel CalculationTypeAs
		{
			get
			{
				return this.m_CalculationTypeAs;
			}
			private set
			{
				if (value != null)
				{
					// Each wrapper type has its own registration method. The lambda passed here is
					// what ties the callback to CalculationTypeAs specifically.
					this.RegisterCalculationTypePropertyDestroyer(new Action<EditableCalculationTypeViewModel>(newValue => this.CalculationTypeAs = newValue));
				}
				EditableCalculationTypeViewModel calculationTypeAs = this.m_CalculationTypeAs;
				if (calculationTypeAs != value)
				{
					EditableCalculationTypeViewModel editableCalculationTypeViewModel = calculationTypeAs;
					this.m_CalculationTypeAs = value;
					this.RaisePropertyChanged("CalculationTypeAs");
					if (editableCalculationTypeViewModel != null)
					{
						editableCalculationTypeViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Calculation")]
		public EditableProjectionTypeViewModel ProjectionTypeAs
		{
			get
			{
				return this.m_ProjectionTypeAs;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterProjectionTypePropertyDestroyer(new Action<EditableProjectionTypeViewModel>(newValue => this.ProjectionTypeAs = newValue));
				}
				EditableProjectionTypeViewModel projectionTypeAs = this.m_ProjectionTypeAs;
				if (projectionTypeAs != value)
				{
					EditableProjectionTypeViewModel editableProjectionTypeViewModel = projectionTypeAs;
					this.m_ProjectionTypeAs = value;
					this.RaisePropertyChanged("ProjectionTypeAs");
					if (editableProjectionTypeViewModel != null)
					{
						editableProjectionTypeViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Smoothing")]
		public EditableSmoothingMethodViewModel SmoothingMethodAs
		{
			get
			{
				return this.m_SmoothingMethodAs;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterSmoothingMethodPropertyDestroyer(new Action<EditableSmoothingMethodViewModel>(newValue => this.SmoothingMethodAs = newValue));
				}
				EditableSmoothingMethodViewModel smoothingMethodAs = this.m_SmoothingMethodAs;
				if (smoothingMethodAs != value)
				{
					EditableSmoothingMethodViewModel editableSmoothingMethodViewModel = smoothingMethodAs;
					this.m_SmoothingMethodAs = value;
					this.RaisePropertyChanged("SmoothingMethodAs");
					if (editableSmoothingMethodViewModel != null)
					{
						editableSmoothingMethodViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Calculation")]
		public EditableDoubleViewModel Height
		{
			get
			{
				return this.m_Height;
			}
			private set
			{
				if (value != null)
				{
					// Height and Angle share RegisterDoublePropertyDestroyer. Registration is
					// keyed by value type, not by property name, so the lambda alone decides which
					// property the callback assigns.
					this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(newValue => this.Height = newValue));
				}
				EditableDoubleViewModel height = this.m_Height;
				if (height != value)
				{
					EditableDoubleViewModel editableDoubleViewModel = height;
					this.m_Height = value;
					this.RaisePropertyChanged("Height");
					if (editableDoubleViewModel != null)
					{
						editableDoubleViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Calculation")]
		public EditableDoubleViewModel Angle
		{
			get
			{
				return this.m_Angle;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(newValue => this.Angle = newValue));
				}
				EditableDoubleViewModel angle = this.m_Angle;
				if (angle != value)
				{
					EditableDoubleViewModel editableDoubleViewModel = angle;
					this.m_Angle = value;
					this.RaisePropertyChanged("Angle");
					if (editableDoubleViewModel != null)
					{
						editableDoubleViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Calculation")]
		public EditableIntViewModel Points
		{
			get
			{
				return this.m_Points;
			}
			private set
			{
				if (value != null)
				{
					// Points, MaximumIterations and Level all register through
					// RegisterIntPropertyDestroyer. Each lambda picks the property it assigns.
					this.RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(newValue => this.Points = newValue));
				}
				EditableIntViewModel points = this.m_Points;
				if (points != value)
				{
					EditableIntViewModel editableIntViewModel = points;
					this.m_Points = value;
					this.RaisePropertyChanged("Points");
					if (editableIntViewModel != null)
					{
						editableIntViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Smoothing")]
		public EditableIntViewModel MaximumIterations
		{
			get
			{
				return this.m_MaximumIterations;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(newValue => this.MaximumIterations = newValue));
				}
				EditableIntViewModel maximumIterations = this.m_MaximumIterations;
				if (maximumIterations != value)
				{
					EditableIntViewModel editableIntViewModel = maximumIterations;
					this.m_MaximumIterations = value;
					this.RaisePropertyChanged("MaximumIterations");
					if (editableIntViewModel != null)
					{
						editableIntViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Smoothing")]
		public EditableBoolViewModel Smoothing
		{
			get
			{
				return this.m_Smoothing;
			}
			private set
			{
				if (value != null)
				{
					// Smoothing, UseNewAttributeColor, UseNewAttributeLevel and
					// AutomaticallyPreviewResults share RegisterBoolPropertyDestroyer in the same
					// way.
					this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => this.Smoothing = newValue));
				}
				EditableBoolViewModel smoothing = this.m_Smoothing;
				if (smoothing != value)
				{
					EditableBoolViewModel editableBoolViewModel = smoothing;
					this.m_Smoothing = value;
					this.RaisePropertyChanged("Smoothing");
					if (editableBoolViewModel != null)
					{
						editableBoolViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("New Attributes")]
		public EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				return this.m_UseNewAttributeColor;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => this.UseNewAttributeColor = newValue));
				}
				EditableBoolViewModel useNewAttributeColor = this.m_UseNewAttributeColor;
				if (useNewAttributeColor != value)
				{
					EditableBoolViewModel editableBoolViewModel = useNewAttributeColor;
					this.m_UseNewAttributeColor = value;
					this.RaisePropertyChanged("UseNewAttributeColor");
					if (editableBoolViewModel != null)
					{
						editableBoolViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("New Attributes")]
		public EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				return this.m_UseNewAttributeLevel;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => this.UseNewAttributeLevel = newValue));
				}
				EditableBoolViewModel useNewAttributeLevel = this.m_UseNewAttributeLevel;
				if (useNewAttributeLevel != value)
				{
					EditableBoolViewModel editableBoolViewModel = useNewAttributeLevel;
					this.m_UseNewAttributeLevel = value;
					this.RaisePropertyChanged("UseNewAttributeLevel");
					if (editableBoolViewModel != null)
					{
						editableBoolViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("New Attributes")]
		public EditableIntViewModel Level
		{
			get
			{
				return this.m_Level;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(newValue => this.Level = newValue));
				}
				EditableIntViewModel level = this.m_Level;
				if (level != value)
				{
					EditableIntViewModel editableIntViewModel = level;
					this.m_Level = value;
					this.RaisePropertyChanged("Level");
					if (editableIntViewModel != null)
					{
						editableIntViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Preview")]
		public EditableBoolViewModel AutomaticallyPreviewResults
		{
			get
			{
				return this.m_AutomaticallyPreviewResults;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(newValue => this.AutomaticallyPreviewResults = newValue));
				}
				EditableBoolViewModel automaticallyPreviewResults = this.m_AutomaticallyPreviewResults;
				if (automaticallyPreviewResults != value)
				{
					EditableBoolViewModel editableBoolViewModel = automaticallyPreviewResults;
					this.m_AutomaticallyPreviewResults = value;
					this.RaisePropertyChanged("AutomaticallyPreviewResults");
					if (editableBoolViewModel != null)
					{
						editableBoolViewModel.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Holes")]
		public EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return this.m_EntityReferences;
			}
			private set
			{
				if (value != null)
				{
					// The collection has its own registration method but follows the same
					// swap-then-dispose order. Replacing it disposes the previous collection after
					// listeners have been told of the change.
					this.RegisterEntityReferenceCollectionPropertyDestroyer(new Action<EntityReferenceViewModelCollection>(newValue => this.EntityReferences = newValue));
				}
				EntityReferenceViewModelCollection entityReferences = this.m_EntityReferences;
				if (entityReferences != value)
				{
					EntityReferenceViewModelCollection entityReferenceViewModelCollection = entityReferences;
					this.m_EntityReferences = value;
					this.RaisePropertyChanged("EntityReferences");
					if (entityReferenceViewModelCollection != null)
					{
						entityReferenceViewModelCollection.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// DisplayNameAttribute sets the label shown for this command in place of the property
		/// name; here it is the native action name without the Command suffix.
		/// </summary>
		[DisplayNameAttribute("Select")]
		[CategoryAttribute("Selection")]
		public ICommand SelectCommand
		{
			get
			{
				return this.m_SelectCommand;
			}
			private set
			{
				if (value != null)
				{
					// All nine command properties share RegisterCommandDestroyer. As with the
					// wrappers, only the lambda distinguishes them.
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectCommand = newValue));
				}
				ICommand selectCommand = this.m_SelectCommand;
				if (selectCommand != value)
				{
					ICommand oldCommand = selectCommand;
					this.m_SelectCommand = value;
					this.RaisePropertyChanged("SelectCommand");
					// ICommand does not require IDisposable, so the old command is disposed only
					// when its runtime type supports it.
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayNameAttribute("SelectColor")]
		[CategoryAttribute("New Attributes")]
		public ICommand SelectColorCommand
		{
			get
			{
				return this.m_SelectColorCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectColorCommand = newValue));
				}
				ICommand selectColorCommand = this.m_SelectColorCommand;
				if (selectColorCommand != value)
				{
					ICommand oldCommand = selectColorCommand;
					this.m_SelectColorCommand = value;
					this.RaisePropertyChanged("SelectColorCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayNameAttribute("SelectLevel")]
		[CategoryAttribute("New Attributes")]
		public ICommand SelectLevelCommand
		{
			get
			{
				return this.m_SelectLevelCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectLevelCommand = newValue));
				}
				ICommand selectLevelCommand = this.m_SelectLevelCommand;
				if (selectLevelCommand != value)
				{
					ICommand oldCommand = selectLevelCommand;
					this.m_SelectLevelCommand = value;
					this.RaisePropertyChanged("SelectLevelCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayNameAttribute("RemoveHoles")]
		[CategoryAttribute("Holes")]
		public ICommand RemoveHolesCommand
		{
			get
			{
				return this.m_RemoveHolesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.RemoveHolesCommand = newValue));
				}
				ICommand removeHolesCommand = this.m_RemoveHolesCommand;
				if (removeHolesCommand != value)
				{
					ICommand oldCommand = removeHolesCommand;
					this.m_RemoveHolesCommand = value;
					this.RaisePropertyChanged("RemoveHolesCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayNameAttribute("SelectHoles")]
		[CategoryAttribute("Holes")]
		public ICommand SelectHolesCommand
		{
			get
			{
				return this.m_SelectHolesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectHolesCommand = newValue));
				}
				ICommand selectHolesCommand = this.m_SelectHolesCommand;
				if (selectHolesCommand != value)
				{
					ICommand oldCommand = selectHolesCommand;
					this.m_SelectHolesCommand = value;
					this.RaisePropertyChanged("SelectHolesCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayNameAttribute("ReselectHoles")]
		[CategoryAttribute("Holes")]
		public ICommand ReselectHolesCommand
		{
			get
			{
				return this.m_ReselectHolesCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.ReselectHolesCommand = newValue));
				}
				ICommand reselectHolesCommand = this.m_ReselectHolesCommand;
				if (reselectHolesCommand != value)
				{
					ICommand oldCommand = reselectHolesCommand;
					this.m_ReselectHolesCommand = value;
					this.RaisePropertyChanged("ReselectHolesCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Paired with ListLostFocusCommand. Each forwards to its own native method with no
		/// arguments, so the view must bind both for the native side to see both transitions.
		/// </summary>
		[CategoryAttribute("Holes")]
		[DisplayNameAttribute("ListGotFocus")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return this.m_ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.ListGotFocusCommand = newValue));
				}
				ICommand listGotFocusCommand = this.m_ListGotFocusCommand;
				if (listGotFocusCommand != value)
				{
					ICommand oldCommand = listGotFocusCommand;
					this.m_ListGotFocusCommand = value;
					this.RaisePropertyChanged("ListGotFocusCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[CategoryAttribute("Holes")]
		[DisplayNameAttribute("ListLostFocus")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return this.m_ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.ListLostFocusCommand = newValue));
				}
				ICommand listLostFocusCommand = this.m_ListLostFocusCommand;
				if (listLostFocusCommand != value)
				{
					ICommand oldCommand = listLostFocusCommand;
					this.m_ListLostFocusCommand = value;
					this.RaisePropertyChanged("ListLostFocusCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// PreviewCommand triggers a preview on demand. AutomaticallyPreviewResults is a separate
		/// native flag, and nothing in this class links the two.
		/// </summary>
		[CategoryAttribute("Preview")]
		[DisplayNameAttribute("Preview")]
		public ICommand PreviewCommand
		{
			get
			{
				return this.m_PreviewCommand;
			}
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.PreviewCommand = newValue));
				}
				ICommand previewCommand = this.m_PreviewCommand;
				if (previewCommand != value)
				{
					ICommand oldCommand = previewCommand;
					this.m_PreviewCommand = value;
					this.RaisePropertyChanged("PreviewCommand");
					IDisposable disposable = oldCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// HandleProcessCorruptedStateExceptions lets handlers in this method see corrupted-state
		/// exceptions, which the runtime otherwise withholds. The bool parameter is marshaled as a
		/// single byte.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the explicit path the flag is set at most once. base.Dispose(true) sits in
			// finally so the base class releases its resources even if the guarded block throws.
			if (disposing)
			{
				try
				{
					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path touches no managed fields and goes straight to the base
				// class, since other objects may already have been finalized.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Wraps the native editable entity-method setting. Behavior comes from
		/// AssignableEntityMethodViewModel; this type adds only the dispose guard.
		/// </summary>
		public class EditableEntityMethodViewModel : AssignableEntityMethodViewModel
		{
			private bool m_IsDisposed;

			/// <summary>
			/// The pointer is the address of a field inside the manager, so this wrapper is valid
			/// only while the manager is.
			/// </summary>
			public unsafe EditableEntityMethodViewModel(IMeshFillHolesManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Same dispose order as the outer class: mark once, then always reach the base in
				// finally; the finalizer path goes straight to the base.
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Same shape as EditableEntityMethodViewModel, over the calculation-type field and the
		/// CalculationTypeSetting base.
		/// </summary>
		public class EditableCalculationTypeViewModel : CalculationTypeSetting
		{
			private bool m_IsDisposed;

			public unsafe EditableCalculationTypeViewModel(IMeshFillHolesManager.IEditableCalculationType* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Same shape again, over the projection-type field and the ProjectionTypeSetting base.
		/// </summary>
		public class EditableProjectionTypeViewModel : ProjectionTypeSetting
		{
			private bool m_IsDisposed;

			public unsafe EditableProjectionTypeViewModel(IMeshFillHolesManager.IEditableProjectionType* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Same shape again, over the smoothing-method field and the SmoothingMethodSetting base.
		/// </summary>
		public class EditableSmoothingMethodViewModel : SmoothingMethodSetting
		{
			private bool m_IsDisposed;

			public unsafe EditableSmoothingMethodViewModel(IMeshFillHolesManager.IEditableSmoothingMethod* nativeModel) : base(nativeModel)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!this.m_IsDisposed)
						{
							this.m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}
	}
}
