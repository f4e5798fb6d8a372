/*
 * Holds the state of a projection dialog for bindings: command slots, editable number and flag
 * sub-models, three expander flags, and five enum choices that have no managed storage but live in
 * a native struct reached through RawNativeModel. The OnSet…Command handlers receive a choice as a
 * member-name string, parse it with Enum.Parse, and write the resulting int into the native
 * struct; every such write raises a change notification. The RaisePropertyChanged override watches
 * for ProjectBy and derives all three expander flags from it, so picking a projection method opens
 * or closes those sections. Each object-valued setter owns what it replaces: it raises the change
 * first and then disposes the old instance. Dispose sets a disposed flag and then passes control
 * to the base class on both paths.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
#endregion


namespace DrabeVex.Interop
{
	public partial class XformProjectManagerViewModel : DialogCommands
	{
		/// <summary>
		/// Stored in the native model as an int with the implicit values Distance = 0, Plane = 1,
		/// Surfaces = 2. The ProjectBy getter casts whatever int is stored, so a value outside 0..2
		/// comes back as an unnamed enum value instead of failing. Surfaces is the only value that
		/// opens the expanders in RaisePropertyChanged.
		/// </summary>
		public enum ProjectMethod
		{
			Distance,
			Plane,
			Surfaces
		}
		
		/// <summary>
		/// Stored through CreateProjectBy with the implicit values Smooth = 0 and OneToOne = 1.
		/// </summary>
		public enum ProjectCreationMethod
		{
			Smooth,
			OneToOne
		}
		
		/// <summary>
		/// Stored through Format with the implicit values APT = 0 and XYZ = 1.
		/// </summary>
		public enum OutputFormat
		{
			APT,
			XYZ
		}
		
		/// <summary>
		/// Stored through Direction with the implicit values View = 0 and Normal = 1.
		/// </summary>
		public enum ProjectDirection
		{
			View,
			Normal
		}
		
		/// <summary>
		/// CreateResultBy writes these explicit numbers into the native model. Reordering the
		/// members leaves the stored ints unchanged, but renumbering them changes how values
		/// already held natively are read back.
		/// </summary>
		public enum ResultMethod
		{
			Move = 0,
			Copy = 1,
			Join = 2
		}
		/// <summary>
		/// DisposeCommands and Dispose(true) both set this flag. Each checks it first, so a
		/// repeated call leaves it true and changes nothing.
		/// </summary>
		private bool m_IsDisposed;
		
		#region SetCreateResultByCommand
		/// <summary>
		/// Command slot for bindings. The setter is private, so only code inside this class can
		/// replace the command.
		/// </summary>
		[DisplayName("SetCreateResultBy")]
		public System.Windows.Input.ICommand SetCreateResultByCommand
		{
			get	{ return this.m_SetCreateResultByCommand; }
			// The setter keeps one owned command per slot. It swaps the field, raises the change
			// so bound controls pick up the new command, and only after that disposes the old
			// command if it implements IDisposable. Because of this order, by the time the old
			// command is disposed the property already returns the new one.
			private set
			{
				// Every non-null assignment passes the base class a callback that writes back
				// through this same setter; the base decides when to call it. Assigning null skips
				// this registration, and each further non-null assignment registers again.
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SetCreateResultByCommand = command);
				
				IDisposable d;
				// The previous command is captured before the field changes so that it can still
				// be disposed after the field is overwritten.
				ICommand oldValue = this.m_SetCreateResultByCommand;
				// The test is by reference, not Equals. Assigning the instance that is already
				// stored raises nothing and disposes nothing, so reassigning a command never tears
				// it down.
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SetCreateResultByCommand = value;
					this.RaisePropertyChanged("SetCreateResultByCommand");
					// On the first assignment the old value is null, and it may also be a plain
					// ICommand; in both cases the as-cast yields null and nothing is disposed.
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				// Keeps this object reachable until the setter has finished, so it cannot be
				// collected or finalized partway through the swap.
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SetCreateResultByCommand;
		#endregion		
		
		#region SelectGeometryCommand
		/// <summary>
		/// Uses the same replace, notify, then dispose setter as SetCreateResultByCommand; only the
		/// field and the raised name differ.
		/// </summary>
		[DisplayName("SelectGeometry")]
		public System.Windows.Input.ICommand SelectGeometryCommand
		{
			get	{ return this.m_SelectGeometryCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SelectGeometryCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SelectGeometryCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SelectGeometryCommand = value;
					this.RaisePropertyChanged("SelectGeometryCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SelectGeometryCommand;
		#endregion		
		
		#region ReselectGeometryCommand
		[DisplayName("ReselectGeometry")]
		public System.Windows.Input.ICommand ReselectGeometryCommand
		{
			get	{ return this.m_ReselectGeometryCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.ReselectGeometryCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_ReselectGeometryCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_ReselectGeometryCommand = value;
					this.RaisePropertyChanged("ReselectGeometryCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_ReselectGeometryCommand;
		#endregion		
		
		#region RemoveGeometryCommand
		[DisplayName("RemoveGeometry")]
		public System.Windows.Input.ICommand RemoveGeometryCommand
		{
			get	{ return this.m_RemoveGeometryCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.RemoveGeometryCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_RemoveGeometryCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_RemoveGeometryCommand = value;
					this.RaisePropertyChanged("RemoveGeometryCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_RemoveGeometryCommand;
		#endregion		
		
		#region ListGotFocusCommand
		/// <summary>
		/// The raised names in these setters are plain strings that must match the property names
		/// exactly, because bindings and the RaisePropertyChanged override look them up by text.
		/// </summary>
		[DisplayName("ListGotFocus")]
		public System.Windows.Input.ICommand ListGotFocusCommand
		{
			get	{ return this.m_ListGotFocusCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.ListGotFocusCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_ListGotFocusCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_ListGotFocusCommand = value;
					this.RaisePropertyChanged("ListGotFocusCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_ListGotFocusCommand;
		#endregion		
		
		#region ListLostFocusCommand
		[DisplayName("ListLostFocus")]
		public System.Windows.Input.ICommand ListLostFocusCommand
		{
			get	{ return this.m_ListLostFocusCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.ListLostFocusCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_ListLostFocusCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_ListLostFocusCommand = value;
					this.RaisePropertyChanged("ListLostFocusCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_ListLostFocusCommand;
		#endregion		
		
		#region SetProjectByCommand
		/// <summary>
		/// Raising "SetProjectByCommand" does not count as a ProjectBy change in the override. Only
		/// the exact name "ProjectBy" triggers the expander update.
		/// </summary>
		[DisplayName("SetProjectBy")]
		public System.Windows.Input.ICommand SetProjectByCommand
		{
			get	{ return this.m_SetProjectByCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SetProjectByCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SetProjectByCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SetProjectByCommand = value;
					this.RaisePropertyChanged("SetProjectByCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SetProjectByCommand;
		#endregion		
		
		#region SelectDistanceCommand
		[DisplayName("SelectDistance")]
		public System.Windows.Input.ICommand SelectDistanceCommand
		{
			get	{ return this.m_SelectDistanceCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SelectDistanceCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SelectDistanceCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SelectDistanceCommand = value;
					this.RaisePropertyChanged("SelectDistanceCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SelectDistanceCommand;
		#endregion		
		
		#region SelectSurfaceCommand
		[DisplayName("SelectSurface")]
		public System.Windows.Input.ICommand SelectSurfaceCommand
		{
			get	{ return this.m_SelectSurfaceCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SelectSurfaceCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SelectSurfaceCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SelectSurfaceCommand = value;
					this.RaisePropertyChanged("SelectSurfaceCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SelectSurfaceCommand;
		#endregion		
		
		#region SetDirectionCommand
		[DisplayName("SetDirection")]
		public System.Windows.Input.ICommand SetDirectionCommand
		{
			get	{ return this.m_SetDirectionCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SetDirectionCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SetDirectionCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SetDirectionCommand = value;
					this.RaisePropertyChanged("SetDirectionCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SetDirectionCommand;
		#endregion		
		
		#region SetCreateProjectByCommand
		[DisplayName("SetCreateProjectBy")]
		public System.Windows.Input.ICommand SetCreateProjectByCommand
		{
			get	{ return this.m_SetCreateProjectByCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SetCreateProjectByCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SetCreateProjectByCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SetCreateProjectByCommand = value;
					this.RaisePropertyChanged("SetCreateProjectByCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SetCreateProjectByCommand;
		#endregion		
		
		#region ReverseAllLinesCommand
		[DisplayName("ReverseAllLines")]
		public System.Windows.Input.ICommand ReverseAllLinesCommand
		{
			get	{ return this.m_ReverseAllLinesCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.ReverseAllLinesCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_ReverseAllLinesCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_ReverseAllLinesCommand = value;
					this.RaisePropertyChanged("ReverseAllLinesCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_ReverseAllLinesCommand;
		#endregion		
		
		#region SetFormatCommand
		[DisplayName("SetFormat")]
		public System.Windows.Input.ICommand SetFormatCommand
		{
			get	{ return this.m_SetFormatCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SetFormatCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SetFormatCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SetFormatCommand = value;
					this.RaisePropertyChanged("SetFormatCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SetFormatCommand;
		#endregion		
		
		#region PreviewCommand
		/// <summary>
		/// Uses the same owned-command setter pattern as the slots above; replacing it disposes the
		/// previous command if that command is disposable.
		/// </summary>
		[DisplayName("Preview")]
		public System.Windows.Input.ICommand PreviewCommand
		{
			get	{ return this.m_PreviewCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.PreviewCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_PreviewCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_PreviewCommand = value;
					this.RaisePropertyChanged("PreviewCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_PreviewCommand;
		#endregion		
		
		#region FitCommand
		[DisplayName("Fit")]
		public System.Windows.Input.ICommand FitCommand
		{
			get	{ return this.m_FitCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.FitCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_FitCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_FitCommand = value;
					this.RaisePropertyChanged("FitCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_FitCommand;
		#endregion		
		
		#region SelectColorCommand
		[DisplayName("SelectColor")]
		public System.Windows.Input.ICommand SelectColorCommand
		{
			get	{ return this.m_SelectColorCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SelectColorCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SelectColorCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SelectColorCommand = value;
					this.RaisePropertyChanged("SelectColorCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SelectColorCommand;
		#endregion		
		
		#region SelectLevelCommand
		[DisplayName("SelectLevel")]
		public System.Windows.Input.ICommand SelectLevelCommand
		{
			get	{ return this.m_SelectLevelCommand; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterCommandDestroyer(command => this.SelectLevelCommand = command);
				
				IDisposable d;
				ICommand oldValue = this.m_SelectLevelCommand;
				if (!ReferenceEquals(oldValue, value))
				{
					ICommand v = oldValue;
					this.m_SelectLevelCommand = value;
					this.RaisePropertyChanged("SelectLevelCommand");
					d = v as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private System.Windows.Input.ICommand m_SelectLevelCommand;
		#endregion		
		#region Distance
		/// <summary>
		/// Editable number sub-model owned by this view model. Unlike the command setters, a
		/// replaced instance is disposed whenever it is non-null, with no type test, because the
		/// type itself is disposable.
		/// </summary>
		public ManagedUI.Interop.EditableDoubleViewModel Distance
		{
			get	{ return this.m_Distance; }
			private set
			{
				// Registers with the double-specific destroyer hook. Tolerance, MaximumDistance,
				// JoinTolerance and LineLength use the same hook.
				if (!ReferenceEquals(value, null))
					this.RegisterDoublePropertyDestroyer(model => this.Distance = model);
				
				ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_Distance;
				if (!ReferenceEquals(oldValue, value))
				{
					// The field is updated and the change raised before the old model is disposed,
					// so bindings move to the new instance first.
					this.m_Distance = value;
					this.RaisePropertyChanged("Distance");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_Distance;
		#endregion		
		
		#region Tolerance
		public ManagedUI.Interop.EditableDoubleViewModel Tolerance
		{
			get	{ return this.m_Tolerance; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterDoublePropertyDestroyer(model => this.Tolerance = model);
				
				ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_Tolerance;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_Tolerance = value;
					this.RaisePropertyChanged("Tolerance");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_Tolerance;
		#endregion		
		
		#region FindMultiples
		/// <summary>
		/// Bool sub-models such as this one register through RegisterBoolPropertyDestroyer;
		/// otherwise the setter works like the one for Distance.
		/// </summary>
		public ManagedUI.Interop.EditableBoolViewModel FindMultiples
		{
			get	{ return this.m_FindMultiples; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.FindMultiples = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_FindMultiples;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_FindMultiples = value;
					this.RaisePropertyChanged("FindMultiples");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_FindMultiples;
		#endregion		
		
		#region UseMaximumDistance
		public ManagedUI.Interop.EditableBoolViewModel UseMaximumDistance
		{
			get	{ return this.m_UseMaximumDistance; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.UseMaximumDistance = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseMaximumDistance;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_UseMaximumDistance = value;
					this.RaisePropertyChanged("UseMaximumDistance");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_UseMaximumDistance;
		#endregion		
		
		#region MaximumDistance
		public ManagedUI.Interop.EditableDoubleViewModel MaximumDistance
		{
			get	{ return this.m_MaximumDistance; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterDoublePropertyDestroyer(model => this.MaximumDistance = model);
				
				ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_MaximumDistance;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_MaximumDistance = value;
					this.RaisePropertyChanged("MaximumDistance");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_MaximumDistance;
		#endregion		
		
		#region JoinResults
		public ManagedUI.Interop.EditableBoolViewModel JoinResults
		{
			get	{ return this.m_JoinResults; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.JoinResults = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_JoinResults;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_JoinResults = value;
					this.RaisePropertyChanged("JoinResults");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_JoinResults;
		#endregion		
		
		#region JoinEnabled
		/// <summary>
		/// Same owned flag-model pattern. A replaced instance is disposed, so a reference kept from
		/// before a swap points at a disposed model.
		/// </summary>
		public ManagedUI.Interop.EditableBoolViewModel JoinEnabled
		{
			get	{ return this.m_JoinEnabled; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.JoinEnabled = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_JoinEnabled;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_JoinEnabled = value;
					this.RaisePropertyChanged("JoinEnabled");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_JoinEnabled;
		#endregion		
		
		#region DirectionEnabled
		public ManagedUI.Interop.EditableBoolViewModel DirectionEnabled
		{
			get	{ return this.m_DirectionEnabled; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.DirectionEnabled = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_DirectionEnabled;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_DirectionEnabled = value;
					this.RaisePropertyChanged("DirectionEnabled");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_DirectionEnabled;
		#endregion		
		
		#region ProjectByEnabled
		public ManagedUI.Interop.EditableBoolViewModel ProjectByEnabled
		{
			get	{ return this.m_ProjectByEnabled; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.ProjectByEnabled = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_ProjectByEnabled;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_ProjectByEnabled = value;
					this.RaisePropertyChanged("ProjectByEnabled");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_ProjectByEnabled;
		#endregion		
		
		#region JoinTolerance
		public ManagedUI.Interop.EditableDoubleViewModel JoinTolerance
		{
			get	{ return this.m_JoinTolerance; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterDoublePropertyDestroyer(model => this.JoinTolerance = model);
				
				ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_JoinTolerance;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_JoinTolerance = value;
					this.RaisePropertyChanged("JoinTolerance");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_JoinTolerance;
		#endregion		
		
		#region ProjectPoints
		public ManagedUI.Interop.EditableBoolViewModel ProjectPoints
		{
			get	{ return this.m_ProjectPoints; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.ProjectPoints = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_ProjectPoints;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_ProjectPoints = value;
					this.RaisePropertyChanged("ProjectPoints");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_ProjectPoints;
		#endregion		
		
		#region ProjectLines
		public ManagedUI.Interop.EditableBoolViewModel ProjectLines
		{
			get	{ return this.m_ProjectLines; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.ProjectLines = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_ProjectLines;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_ProjectLines = value;
					this.RaisePropertyChanged("ProjectLines");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_ProjectLines;
		#endregion		
		
		#region LineLength
		public ManagedUI.Interop.EditableDoubleViewModel LineLength
		{
			get	{ return this.m_LineLength; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterDoublePropertyDestroyer(model => this.LineLength = model);
				
				ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_LineLength;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_LineLength = value;
					this.RaisePropertyChanged("LineLength");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableDoubleViewModel m_LineLength;
		#endregion		
		
		#region OutputToFile
		public ManagedUI.Interop.EditableBoolViewModel OutputToFile
		{
			get	{ return this.m_OutputToFile; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.OutputToFile = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_OutputToFile;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_OutputToFile = value;
					this.RaisePropertyChanged("OutputToFile");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_OutputToFile;
		#endregion		
		
		#region AutoPreview
		public ManagedUI.Interop.EditableBoolViewModel AutoPreview
		{
			get	{ return this.m_AutoPreview; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.AutoPreview = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_AutoPreview;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_AutoPreview = value;
					this.RaisePropertyChanged("AutoPreview");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;
		#endregion		
		
		#region UseNewAttributeLevel
		public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
		{
			get	{ return this.m_UseNewAttributeLevel; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.UseNewAttributeLevel = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseNewAttributeLevel;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_UseNewAttributeLevel = value;
					this.RaisePropertyChanged("UseNewAttributeLevel");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;
		#endregion		
		
		#region UseNewAttributeColor
		public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
		{
			get	{ return this.m_UseNewAttributeColor; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterBoolPropertyDestroyer(model => this.UseNewAttributeColor = model);
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseNewAttributeColor;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_UseNewAttributeColor = value;
					this.RaisePropertyChanged("UseNewAttributeColor");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;
		#endregion		
		
		#region Level
		/// <summary>
		/// Integer sub-model, registered through RegisterIntPropertyDestroyer; the replace and
		/// dispose steps match the number and flag setters.
		/// </summary>
		public ManagedUI.Interop.EditableIntViewModel Level
		{
			get	{ return this.m_Level; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterIntPropertyDestroyer(model => this.Level = model);
				
				ManagedUI.Interop.EditableIntViewModel oldValue = this.m_Level;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_Level = value;
					this.RaisePropertyChanged("Level");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EditableIntViewModel m_Level;
		#endregion		
		
		#region PlaneSelector
		/// <summary>
		/// Plane selection sub-model with its own destroyer hook. Replacing it disposes the
		/// previous selector after the change is raised.
		/// </summary>
		public MCCoreBase.Interop.Planes.PlaneSelectionViewModel PlaneSelector
		{
			get	{ return this.m_PlaneSelector; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterPlaneSelectionDestroyer(model => this.PlaneSelector = model);
				
				MCCoreBase.Interop.Planes.PlaneSelectionViewModel oldValue = this.m_PlaneSelector;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_PlaneSelector = value;
					this.RaisePropertyChanged("PlaneSelector");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private MCCoreBase.Interop.Planes.PlaneSelectionViewModel m_PlaneSelector;
		#endregion		
		
		#region EntityReferences
		/// <summary>
		/// Collection of entity references, owned like the other sub-models. Replacing the
		/// collection disposes the previous one, so callers must not keep using an old reference
		/// after a swap.
		/// </summary>
		public ManagedUI.Interop.EntityReferenceViewModelCollection EntityReferences
		{
			get	{ return this.m_EntityReferences; }
			private set
			{
				if (!ReferenceEquals(value, null))
					this.RegisterEntityReferenceCollectionDestroyer(model => this.EntityReferences = model);
				
				ManagedUI.Interop.EntityReferenceViewModelCollection oldValue = this.m_EntityReferences;
				if (!ReferenceEquals(oldValue, value))
				{
					this.m_EntityReferences = value;
					this.RaisePropertyChanged("EntityReferences");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ManagedUI.Interop.EntityReferenceViewModelCollection m_EntityReferences;
		#endregion		
		
		#region SurfaceProjectionAdvancedExpanderIsExpanded
		/// <summary>
		/// Plain bool with no ownership involved. Both bindings and the RaisePropertyChanged
		/// override set it, so a ProjectBy change overwrites whatever state the user chose.
		/// </summary>
		public bool SurfaceProjectionAdvancedExpanderIsExpanded
		{
			// MarshalAs U1 marshals the bool as a single byte for native callers instead of the
			// default four-byte form; the setter parameter carries the same attribute.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.m_SurfaceProjectionAdvancedExpanderIsExpanded; }
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Only a real change raises a notification. When the override writes the same
				// value again, nothing is raised.
				if (this.m_SurfaceProjectionAdvancedExpanderIsExpanded != value)
				{
					this.m_SurfaceProjectionAdvancedExpanderIsExpanded = value;
					this.RaisePropertyChanged("SurfaceProjectionAdvancedExpanderIsExpanded");
				}
			}
		}
		private bool m_SurfaceProjectionAdvancedExpanderIsExpanded;
		#endregion		
		
		#region EntityResultsAdvancedExpanderIsExpanded
		/// <summary>
		/// Derived from ProjectBy in the same way as the surface-projection expander and set to the
		/// same value.
		/// </summary>
		public bool EntityResultsAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.m_EntityResultsAdvancedExpanderIsExpanded; }
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_EntityResultsAdvancedExpanderIsExpanded != value)
				{
					this.m_EntityResultsAdvancedExpanderIsExpanded = value;
					this.RaisePropertyChanged("EntityResultsAdvancedExpanderIsExpanded");
				}
			}
		}
		private bool m_EntityResultsAdvancedExpanderIsExpanded;
		#endregion		
		
		#region PointsLinesAdvancedExpanderIsExpanded
		/// <summary>
		/// Also set from ProjectBy in RaisePropertyChanged, so all three expanders always switch
		/// together when the method changes.
		/// </summary>
		public bool PointsLinesAdvancedExpanderIsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return this.m_PointsLinesAdvancedExpanderIsExpanded; }
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_PointsLinesAdvancedExpanderIsExpanded != value)
				{
					this.m_PointsLinesAdvancedExpanderIsExpanded = value;
					this.RaisePropertyChanged("PointsLinesAdvancedExpanderIsExpanded");
				}
			}
		}
		private bool m_PointsLinesAdvancedExpanderIsExpanded;

		/// <summary>
		/// Has no managed backing field: reads and writes go straight to the native struct behind
		/// RawNativeModel, casting between the enum and its int. Example: setting Join stores 2,
		/// and a stored 1 reads back as Copy.
		/// </summary>
		public unsafe XformProjectManagerViewModel.ResultMethod CreateResultBy
		{
			get { return (XformProjectManagerViewModel.ResultMethod)this.RawNativeModel->CreateResultBy; }
			set
			{
				// The notification is raised on every set, even when the stored int does not
				// change.
				this.RawNativeModel->CreateResultBy = (int)value;
				this.RaisePropertyChanged("CreateResultBy");
			}
		}

		/// <summary>
		/// Also native-backed. Because the raised name is "ProjectBy", each set runs the expander
		/// update in RaisePropertyChanged. Example: setting Plane stores 1 and collapses all three
		/// expanders.
		/// </summary>
		public unsafe XformProjectManagerViewModel.ProjectMethod ProjectBy
		{
			get { return (XformProjectManagerViewModel.ProjectMethod)this.RawNativeModel->ProjectBy; }
			set
			{
				this.RawNativeModel->ProjectBy = (int)value;
				this.RaisePropertyChanged("ProjectBy");
			}
		}

		/// <summary>
		/// Native-backed like the others; setting Normal stores 1 and always raises "Direction".
		/// </summary>
		public unsafe XformProjectManagerViewModel.ProjectDirection Direction
		{
			get { return (XformProjectManagerViewModel.ProjectDirection)this.RawNativeModel->Direction; }
			set
			{
				this.RawNativeModel->Direction = (int)value;
				this.RaisePropertyChanged("Direction");
			}
		}

		/// <summary>
		/// Native-backed; setting OneToOne stores 1 and raises "CreateProjectBy" even when the
		/// value is unchanged.
		/// </summary>
		public unsafe XformProjectManagerViewModel.ProjectCreationMethod CreateProjectBy
		{
			get { return (XformProjectManagerViewModel.ProjectCreationMethod)this.RawNativeModel->CreateProjectBy; }
			set
			{
				this.RawNativeModel->CreateProjectBy = (int)value;
				this.RaisePropertyChanged("CreateProjectBy");
			}
		}

		/// <summary>
		/// Native-backed; setting XYZ stores 1 and raises "Format".
		/// </summary>
		public unsafe XformProjectManagerViewModel.OutputFormat Format
		{
			get { return (XformProjectManagerViewModel.OutputFormat)this.RawNativeModel->Format; }
			set
			{
				this.RawNativeModel->Format = (int)value;
				this.RaisePropertyChanged("Format");
			}
		}
		#endregion		
		
		#region Methods
		/// <summary>
		/// Receives the enum member name as a string and parses it. Example: "Join" becomes
		/// ResultMethod.Join, and CreateResultBy stores 2 in the native model. Enum.Parse here is
		/// case-sensitive and throws on null or unknown names. It also accepts numeric strings, so
		/// "5" would be stored as 5 with no range check.
		/// </summary>
		private void OnSetCreateResultByCommand(string value)
		{
			this.CreateResultBy = (XformProjectManagerViewModel.ResultMethod)Enum.Parse(typeof(XformProjectManagerViewModel.ResultMethod), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Parsing "Surfaces" stores 2 in ProjectBy. The change notification that follows then sets
		/// all three expander flags to true.
		/// </summary>
		private void OnSetProjectByCommand(string value)
		{
			this.ProjectBy = (XformProjectManagerViewModel.ProjectMethod)Enum.Parse(typeof(XformProjectManagerViewModel.ProjectMethod), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// "View" stores 0 and "Normal" stores 1. A name that does not match exactly makes
		/// Enum.Parse throw before anything is written.
		/// </summary>
		private void OnSetDirectionCommand(string value)
		{
			this.Direction = (XformProjectManagerViewModel.ProjectDirection)Enum.Parse(typeof(XformProjectManagerViewModel.ProjectDirection), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// "Smooth" stores 0 and "OneToOne" stores 1 through CreateProjectBy.
		/// </summary>
		private void OnSetCreateProjectByCommand(string value)
		{
			this.CreateProjectBy = (XformProjectManagerViewModel.ProjectCreationMethod)Enum.Parse(typeof(XformProjectManagerViewModel.ProjectCreationMethod), value);
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// "APT" stores 0 and "XYZ" stores 1 through Format. The parse has to succeed before any
		/// native write happens.
		/// </summary>
		private void OnSetFormatCommand(string value)
		{
			this.Format = (XformProjectManagerViewModel.OutputFormat)Enum.Parse(typeof(XformProjectManagerViewModel.OutputFormat), value);
			GC.KeepAlive(this);
		}
		#endregion		
		/// <summary>
		/// Sets the disposed flag once; later calls find it already set and do nothing.
		/// </summary>
		private void DisposeCommands()
		{
			if (!this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}
		}
		private void DestroyCommands()
		{
		}
		#region Methods
		/// <summary>
		/// Every property setter in this class raises its change through this override. The base
		/// notification goes out first. After that, a ProjectBy change recomputes the three
		/// expander flags from the new method.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);
			// A fresh list holding the single trigger name is built on each call. The membership
			// test is an exact, case-sensitive string match.
			List<string> properties = new List<string>();
			properties.Add("ProjectBy");
			if (properties.Contains(propertyName))
			{
				// Each assignment calls back into this method with the expander's own name. That
				// name is not in the list, so the nesting stops after one level. Example:
				// ProjectBy = Surfaces sets all three flags true, and Distance or Plane sets all
				// three false.
				this.SurfaceProjectionAdvancedExpanderIsExpanded = (this.ProjectBy == ProjectMethod.Surfaces) ? true : false;
				
				this.EntityResultsAdvancedExpanderIsExpanded = (this.ProjectBy == ProjectMethod.Surfaces) ? true : false;
				
				this.PointsLinesAdvancedExpanderIsExpanded = (this.ProjectBy == ProjectMethod.Surfaces) ? true : false;
			}
		}
		#endregion
		
		#region Methods
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true, the flag is set inside try and base.Dispose(true) runs in
			// finally, so the base cleanup still happens if the local step throws. With disposing
			// false, control goes directly to base.Dispose(false).
			if (disposing)
			{
				try
				{
					// Because of this check, a second Dispose(true) leaves the flag as it is while
					// still calling the base.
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
}
