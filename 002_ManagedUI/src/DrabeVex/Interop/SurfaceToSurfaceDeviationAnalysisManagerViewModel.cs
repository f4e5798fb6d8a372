/*
 * Backs a surface-to-surface deviation analysis dialog. It holds a grid mode stored as an int on
 * the native model, editable wrappers for the reference surface name, tolerances, U and V grid
 * counts, a display filter and deviation results, a collection of target surfaces, and commands
 * for reselecting and editing those surfaces. Every wrapper and command property uses one setter
 * pattern: a non-null value registers a destroyer with the base, a changed value raises
 * PropertyChanged, and the replaced object is disposed. Base cleanup later calls those destroyers
 * with null, which empties each property and disposes what it held. PointGridBy alone has no
 * managed field and reads and writes the native model directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;

namespace DrabeVex.Interop
{
	public partial class SurfaceToSurfaceDeviationAnalysisManagerViewModel : DeviationDialogCommandsViewModel
	{
		/// <summary>
		/// The numeric values, ChordHeight 0 and UVGrid 1, are what crosses to the native int, so
		/// reordering the members changes what the native side receives.
		/// </summary>
		public enum PointGridMode : int
		{
			ChordHeight, UVGrid
		}

		/// <summary>
		/// Each get reads the native int and casts it. An int that matches no named member comes
		/// back as an unnamed PointGridMode value rather than failing.
		/// </summary>
		public unsafe PointGridMode PointGridBy
		{
			get
			{
				return (PointGridMode)RawNativeModel->PointGridBy;
			}
			set
			{
				// PropertyChanged is raised on every set, even when the value written equals the
				// one already stored.
				RawNativeModel->PointGridBy = (int)value;
				RaisePropertyChanged("PointGridBy");
			}
		}
		public ManagedUI.Interop.EditableStringViewModel ReferenceSurfaceName
		{
			get
			{
				return m_ReferenceSurfaceName;
			}
			private set
			{
				var old = m_ReferenceSurfaceName;
				// String wrappers register through RegisterStringPropertyDestroyer, so cleanup can
				// set this property to null; the null itself is never registered again.
				if (value != null)
					RegisterStringPropertyDestroyer(new Action<ManagedUI.Interop.EditableStringViewModel>(v => ReferenceSurfaceName = v));
				if (old != value)
				{
					m_ReferenceSurfaceName = value;
					RaisePropertyChanged("ReferenceSurfaceName");
					// Editable wrappers are disposed directly, where the command setters dispose
					// through an IDisposable cast.
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableDoubleViewModel ChordHeightTolerance
		{
			get
			{
				return m_ChordHeightTolerance;
			}
			private set
			{
				var old = m_ChordHeightTolerance;
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => ChordHeightTolerance = v));
				if (old != value)
				{
					m_ChordHeightTolerance = value;
					RaisePropertyChanged("ChordHeightTolerance");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableIntViewModel PointGridNumU
		{
			get
			{
				return m_PointGridNumU;
			}
			private set
			{
				var old = m_PointGridNumU;
				if (value != null)
					RegisterIntPropertyDestroyer(new Action<ManagedUI.Interop.EditableIntViewModel>(v => PointGridNumU = v));
				if (old != value)
				{
					m_PointGridNumU = value;
					RaisePropertyChanged("PointGridNumU");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableIntViewModel PointGridNumV
		{
			get
			{
				return m_PointGridNumV;
			}
			private set
			{
				var old = m_PointGridNumV;
				if (value != null)
					RegisterIntPropertyDestroyer(new Action<ManagedUI.Interop.EditableIntViewModel>(v => PointGridNumV = v));
				if (old != value)
				{
					m_PointGridNumV = value;
					RaisePropertyChanged("PointGridNumV");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableBoolViewModel DontDisplayLessThan
		{
			get
			{
				return m_DontDisplayLessThan;
			}
			private set
			{
				var old = m_DontDisplayLessThan;
				if (value != null)
					RegisterBoolPropertyDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(v => DontDisplayLessThan = v));
				if (old != value)
				{
					m_DontDisplayLessThan = value;
					RaisePropertyChanged("DontDisplayLessThan");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableDoubleViewModel DeviationTolerance
		{
			get
			{
				return m_DeviationTolerance;
			}
			private set
			{
				var old = m_DeviationTolerance;
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => DeviationTolerance = v));
				if (old != value)
				{
					m_DeviationTolerance = value;
					RaisePropertyChanged("DeviationTolerance");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableDoubleViewModel MaximumNegativeDeviation
		{
			get
			{
				return m_MaximumNegativeDeviation;
			}
			private set
			{
				var old = m_MaximumNegativeDeviation;
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => MaximumNegativeDeviation = v));
				if (old != value)
				{
					m_MaximumNegativeDeviation = value;
					RaisePropertyChanged("MaximumNegativeDeviation");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableDoubleViewModel MaximumPositiveDeviation
		{
			get
			{
				return m_MaximumPositiveDeviation;
			}
			private set
			{
				var old = m_MaximumPositiveDeviation;
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => MaximumPositiveDeviation = v));
				if (old != value)
				{
					m_MaximumPositiveDeviation = value;
					RaisePropertyChanged("MaximumPositiveDeviation");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EditableDoubleViewModel AverageDeviation
		{
			get
			{
				return m_AverageDeviation;
			}
			private set
			{
				var old = m_AverageDeviation;
				if (value != null)
					RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => AverageDeviation = v));
				if (old != value)
				{
					m_AverageDeviation = value;
					RaisePropertyChanged("AverageDeviation");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		public ManagedUI.Interop.EntityReferenceViewModelCollection TargetSurfaces
		{
			get
			{
				return m_TargetSurfaces;
			}
			private set
			{
				var old = m_TargetSurfaces;
				if (value != null)
					RegisterReferenceCollectionDestroyer(new Action<ManagedUI.Interop.EntityReferenceViewModelCollection>(v => TargetSurfaces = v));
				if (old != value)
				{
					m_TargetSurfaces = value;
					RaisePropertyChanged("TargetSurfaces");
					if (old != null) old.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Marks this level as disposed on the first Dispose(true); it is set and checked in
		/// Dispose.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_ReselectReferenceSurfaceCommand;
		[DisplayName("ReselectReferenceSurface")]
		public ICommand ReselectReferenceSurfaceCommand
		{
			get
			{
				return m_ReselectReferenceSurfaceCommand;
			}
			private set
			{
				var old = m_ReselectReferenceSurfaceCommand;
				// Like every command setter in this class, this one adds to the base's single
				// multicast command destroyer, so one call with null clears all the commands at
				// once.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => ReselectReferenceSurfaceCommand = v));
				if (old != value)
				{
					m_ReselectReferenceSurfaceCommand = value;
					RaisePropertyChanged("ReselectReferenceSurfaceCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_AddTargetSurfaceCommand;
		[DisplayName("AddTargetSurface")]
		public ICommand AddTargetSurfaceCommand
		{
			get
			{
				return m_AddTargetSurfaceCommand;
			}
			private set
			{
				var old = m_AddTargetSurfaceCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => AddTargetSurfaceCommand = v));
				if (old != value)
				{
					m_AddTargetSurfaceCommand = value;
					RaisePropertyChanged("AddTargetSurfaceCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_RemoveTargetSurfaceCommand;
		[DisplayName("RemoveTargetSurface")]
		public ICommand RemoveTargetSurfaceCommand
		{
			get
			{
				return m_RemoveTargetSurfaceCommand;
			}
			private set
			{
				var old = m_RemoveTargetSurfaceCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => RemoveTargetSurfaceCommand = v));
				if (old != value)
				{
					m_RemoveTargetSurfaceCommand = value;
					RaisePropertyChanged("RemoveTargetSurfaceCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_ReselectAllTargetSurfacesCommand;
		[DisplayName("ReselectAllTargetSurfaces")]
		public ICommand ReselectAllTargetSurfacesCommand
		{
			get
			{
				return m_ReselectAllTargetSurfacesCommand;
			}
			private set
			{
				var old = m_ReselectAllTargetSurfacesCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => ReselectAllTargetSurfacesCommand = v));
				if (old != value)
				{
					m_ReselectAllTargetSurfacesCommand = value;
					RaisePropertyChanged("ReselectAllTargetSurfacesCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The two focus commands for the target list are plain ICommand slots with the same setter
		/// pattern and no work of their own here.
		/// </summary>
		private ICommand m_TargetSurfacesListGotFocusCommand;
		[DisplayName("TargetSurfacesListGotFocus")]
		public ICommand TargetSurfacesListGotFocusCommand
		{
			get
			{
				return m_TargetSurfacesListGotFocusCommand;
			}
			private set
			{
				var old = m_TargetSurfacesListGotFocusCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => TargetSurfacesListGotFocusCommand = v));
				if (old != value)
				{
					m_TargetSurfacesListGotFocusCommand = value;
					RaisePropertyChanged("TargetSurfacesListGotFocusCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_TargetSurfacesListLostFocusCommand;
		[DisplayName("TargetSurfacesListLostFocus")]
		public ICommand TargetSurfacesListLostFocusCommand
		{
			get
			{
				return m_TargetSurfacesListLostFocusCommand;
			}
			private set
			{
				var old = m_TargetSurfacesListLostFocusCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => TargetSurfacesListLostFocusCommand = v));
				if (old != value)
				{
					m_TargetSurfacesListLostFocusCommand = value;
					RaisePropertyChanged("TargetSurfacesListLostFocusCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_EnumPointGridByCommand;
		[DisplayName("EnumPointGridBy")]
		public ICommand EnumPointGridByCommand
		{
			get
			{
				return m_EnumPointGridByCommand;
			}
			private set
			{
				var old = m_EnumPointGridByCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => EnumPointGridByCommand = v));
				if (old != value)
				{
					m_EnumPointGridByCommand = value;
					RaisePropertyChanged("EnumPointGridByCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Turns an enum member name into PointGridBy. For example, "UVGrid" parses to 1, which the
		/// setter writes to the native int and announces. Enum.Parse is case-sensitive here and
		/// throws ArgumentException for an unknown name, and a numeric string such as "1" is
		/// accepted as well. PointGridMode.ChordHeight.GetType() is simply typeof(PointGridMode).
		/// </summary>
		private void OnEnumPointGridByCommand(string value)
		{
			PointGridBy = (PointGridMode)Enum.Parse(PointGridMode.ChordHeight.GetType(), value);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Backing fields for the wrapper properties above. They start null and are assigned only
		/// in the private setters, which dispose the value they replace.
		/// </summary>
		private ManagedUI.Interop.EditableStringViewModel m_ReferenceSurfaceName;
		private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTolerance;
		private ManagedUI.Interop.EditableIntViewModel m_PointGridNumU;
		private ManagedUI.Interop.EditableIntViewModel m_PointGridNumV;
		private ManagedUI.Interop.EditableBoolViewModel m_DontDisplayLessThan;
		private ManagedUI.Interop.EditableDoubleViewModel m_DeviationTolerance;
		private ManagedUI.Interop.EditableDoubleViewModel m_MaximumNegativeDeviation;
		private ManagedUI.Interop.EditableDoubleViewModel m_MaximumPositiveDeviation;
		private ManagedUI.Interop.EditableDoubleViewModel m_AverageDeviation;
		private ManagedUI.Interop.EntityReferenceViewModelCollection m_TargetSurfaces;
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The guard leaves the flag unchanged on repeated Dispose(true) calls, while
					// base.Dispose(true) in finally still runs on each call.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally { base.Dispose(true); }
			}
			else
			{
				// The finalizer path adds nothing and forwards to the base.
				try
				{
				}
				finally { base.Dispose(false); }
			}
		}
	}
}
