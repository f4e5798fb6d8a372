/*
 * View model for a mesh hole-edge smoothing dialog, exposing nine editable values and nine
 * commands as bindable properties. The editable values are a result method, a limit angle, a
 * selection target, entity references, four bool flags and an int level. Every private setter
 * follows the same sequence: register a callback that assigns back through the property, swap the
 * field, raise PropertyChanged, then dispose the value it replaced. The Add*Destroyer helpers
 * forward those callbacks to the base's type-specific Register methods. Dispose marks the instance
 * disposed before handing over to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.Interop
{
	public class MeshSmoothHoleEdgesManagerViewModel : ManagedUI.Interop.MeshSmoothHoleEdgesViewModelBase
	{
		/// <summary>
		/// Flips to true on the first Dispose(true) and stays true; later calls leave it as it is.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Backing field for ResultUsing; the setter disposes the previous object when it is
		/// replaced, so this class owns whatever it holds.
		/// </summary>
		private EditableResultMethodViewModel m_ResultUsing;

		private ManagedUI.Interop.EditableDoubleViewModel m_LimitAngle;

		private ManagedUI.Interop.EditableStringViewModel m_SelectionTarget;

		private ManagedUI.Interop.EntityReferenceViewModelCollection m_EntityReferences;

		private ManagedUI.Interop.EditableBoolViewModel m_AutomaticallyPreviewResults;

		private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;

		private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;

		/// <summary>
		/// Backing field for Level, owned the same way: replacing or clearing it disposes the old
		/// view model.
		/// </summary>
		private ManagedUI.Interop.EditableIntViewModel m_Level;

		private ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;

		/// <summary>
		/// Command fields are disposed on replacement only when the command also implements
		/// IDisposable.
		/// </summary>
		private ICommand m_SelectColorCommand;

		private ICommand m_SelectLevelCommand;

		private ICommand m_SelectMeshCommand;

		private ICommand m_PreviewCommand;

		private ICommand m_RemoveEdgesCommand;

		private ICommand m_SelectEdgesCommand;

		private ICommand m_ReselectEdgesCommand;

		private ICommand m_ListGotFocusCommand;

		private ICommand m_ListLostFocusCommand;

		/// <summary>
		/// All four bool properties share this helper, each passing a lambda bound to itself, so
		/// one helper still reaches the right property.
		/// </summary>
		private void AddBoolDestroyer(Action<ManagedUI.Interop.EditableBoolViewModel> setter)
		{
			RegisterBoolDestroyer(setter);
		}

		/// <summary>
		/// Used only by LimitAngle.
		/// </summary>
		private void AddDoubleDestroyer(Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
		{
			RegisterDoubleDestroyer(setter);
		}

		/// <summary>
		/// The result-method setter is typed to the nested EditableResultMethodViewModel, so it
		/// needs its own registration overload.
		/// </summary>
		private void AddResultMethodDestroyer(Action<EditableResultMethodViewModel> setter)
		{
			RegisterResultMethodDestroyer(setter);
		}

		/// <summary>
		/// Used only by SelectionTarget.
		/// </summary>
		private void AddStringDestroyer(Action<ManagedUI.Interop.EditableStringViewModel> setter)
		{
			RegisterStringDestroyer(setter);
		}

		/// <summary>
		/// Used only by EntityReferences.
		/// </summary>
		private void AddCollectionDestroyer(Action<ManagedUI.Interop.EntityReferenceViewModelCollection> setter)
		{
			RegisterCollectionDestroyer(setter);
		}

		/// <summary>
		/// Used only by Level.
		/// </summary>
		private void AddIntDestroyer(Action<ManagedUI.Interop.EditableIntViewModel> setter)
		{
			RegisterIntDestroyer(setter);
		}

		public EditableResultMethodViewModel ResultUsing
		{
			get
			{
				return m_ResultUsing;
			}
			private set
			{
				// Registering only for non-null values means that when a registered callback
				// passes null, the property clears without adding another registration.
				if (value != null)
				{
					// The lambda calls this same setter, so clearing still raises PropertyChanged
					// and disposes the old value.
					AddResultMethodDestroyer(newValue => ResultUsing = newValue);
				}
				// val keeps the old value so it can still be disposed after the field is
				// overwritten.
				EditableResultMethodViewModel val = m_ResultUsing;
				EditableResultMethodViewModel val2 = val;
				// Reference comparison: assigning the object already held does nothing beyond the
				// registration above, so that object is neither re-announced nor disposed.
				if (val != value)
				{
					val2 = m_ResultUsing;
					// Example: replacing view model A with B stores B, tells listeners ResultUsing
					// changed, then disposes A; passing null disposes A and leaves the field null.
					m_ResultUsing = value;
					RaisePropertyChanged("ResultUsing");
					val?.Dispose();
				}
				// Keeps this instance reachable by the garbage collector until the setter ends.
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableDoubleViewModel LimitAngle
		{
			get
			{
				return m_LimitAngle;
			}
			private set
			{
				if (value != null)
				{
					// Same sequence as ResultUsing, using the double-typed registration.
					AddDoubleDestroyer(newValue => LimitAngle = newValue);
				}
				ManagedUI.Interop.EditableDoubleViewModel val = m_LimitAngle;
				ManagedUI.Interop.EditableDoubleViewModel val2 = val;
				if (val != value)
				{
					val2 = m_LimitAngle;
					m_LimitAngle = value;
					RaisePropertyChanged("LimitAngle");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableStringViewModel SelectionTarget
		{
			get
			{
				return m_SelectionTarget;
			}
			private set
			{
				if (value != null)
				{
					AddStringDestroyer(newValue => SelectionTarget = newValue);
				}
				ManagedUI.Interop.EditableStringViewModel val = m_SelectionTarget;
				ManagedUI.Interop.EditableStringViewModel val2 = val;
				if (val != value)
				{
					val2 = m_SelectionTarget;
					m_SelectionTarget = value;
					RaisePropertyChanged("SelectionTarget");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return m_EntityReferences;
			}
			private set
			{
				if (value != null)
				{
					// The collection itself is disposed when replaced, so callers must not keep
					// using a collection after a new one is assigned here.
					AddCollectionDestroyer(newValue => EntityReferences = newValue);
				}
				ManagedUI.Interop.EntityReferenceViewModelCollection val = m_EntityReferences;
				ManagedUI.Interop.EntityReferenceViewModelCollection val2 = val;
				if (val != value)
				{
					val2 = m_EntityReferences;
					m_EntityReferences = value;
					RaisePropertyChanged("EntityReferences");
					// Disposal comes after RaisePropertyChanged, so a listener reading
					// EntityReferences during the event already gets the new collection.
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel AutomaticallyPreviewResults
		{
			get
			{
				return m_AutomaticallyPreviewResults;
			}
			private set
			{
				if (value != null)
				{
					AddBoolDestroyer(newValue => AutomaticallyPreviewResults = newValue);
				}
				ManagedUI.Interop.EditableBoolViewModel val = m_AutomaticallyPreviewResults;
				ManagedUI.Interop.EditableBoolViewModel val2 = val;
				if (val != value)
				{
					val2 = m_AutomaticallyPreviewResults;
					m_AutomaticallyPreviewResults = value;
					RaisePropertyChanged("AutomaticallyPreviewResults");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
		{
			get
			{
				return m_UseNewAttributeLevel;
			}
			private set
			{
				if (value != null)
				{
					AddBoolDestroyer(newValue => UseNewAttributeLevel = newValue);
				}
				ManagedUI.Interop.EditableBoolViewModel val = m_UseNewAttributeLevel;
				ManagedUI.Interop.EditableBoolViewModel val2 = val;
				if (val != value)
				{
					val2 = m_UseNewAttributeLevel;
					m_UseNewAttributeLevel = value;
					RaisePropertyChanged("UseNewAttributeLevel");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
		{
			get
			{
				return m_UseNewAttributeColor;
			}
			private set
			{
				if (value != null)
				{
					AddBoolDestroyer(newValue => UseNewAttributeColor = newValue);
				}
				ManagedUI.Interop.EditableBoolViewModel val = m_UseNewAttributeColor;
				ManagedUI.Interop.EditableBoolViewModel val2 = val;
				if (val != value)
				{
					val2 = m_UseNewAttributeColor;
					m_UseNewAttributeColor = value;
					RaisePropertyChanged("UseNewAttributeColor");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableIntViewModel Level
		{
			get
			{
				return m_Level;
			}
			private set
			{
				if (value != null)
				{
					AddIntDestroyer(newValue => Level = newValue);
				}
				ManagedUI.Interop.EditableIntViewModel val = m_Level;
				ManagedUI.Interop.EditableIntViewModel val2 = val;
				if (val != value)
				{
					val2 = m_Level;
					m_Level = value;
					RaisePropertyChanged("Level");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
		{
			get
			{
				return m_SeparateByLevel;
			}
			private set
			{
				if (value != null)
				{
					AddBoolDestroyer(newValue => SeparateByLevel = newValue);
				}
				ManagedUI.Interop.EditableBoolViewModel val = m_SeparateByLevel;
				ManagedUI.Interop.EditableBoolViewModel val2 = val;
				if (val != value)
				{
					val2 = m_SeparateByLevel;
					m_SeparateByLevel = value;
					RaisePropertyChanged("SeparateByLevel");
					val?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// DisplayName gives the bare action name to UI that reads ComponentModel metadata; unlike
		/// the dialog commands, these are not marked Browsable(false).
		/// </summary>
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
					// Commands register through RegisterCommandDestroyer rather than an Add*
					// helper; the callback again routes null back through this setter.
					RegisterCommandDestroyer(newValue => SelectColorCommand = newValue);
				}
				ICommand val = m_SelectColorCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_SelectColorCommand;
					m_SelectColorCommand = value;
					RaisePropertyChanged("SelectColorCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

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
					RegisterCommandDestroyer(newValue => SelectLevelCommand = newValue);
				}
				ICommand val = m_SelectLevelCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_SelectLevelCommand;
					m_SelectLevelCommand = value;
					RaisePropertyChanged("SelectLevelCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectMesh")]
		public ICommand SelectMeshCommand
		{
			get
			{
				return m_SelectMeshCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => SelectMeshCommand = newValue);
				}
				ICommand val = m_SelectMeshCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_SelectMeshCommand;
					m_SelectMeshCommand = value;
					RaisePropertyChanged("SelectMeshCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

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
					RegisterCommandDestroyer(newValue => PreviewCommand = newValue);
				}
				ICommand val = m_PreviewCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_PreviewCommand;
					m_PreviewCommand = value;
					RaisePropertyChanged("PreviewCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("RemoveEdges")]
		public ICommand RemoveEdgesCommand
		{
			get
			{
				return m_RemoveEdgesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => RemoveEdgesCommand = newValue);
				}
				ICommand val = m_RemoveEdgesCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_RemoveEdgesCommand;
					m_RemoveEdgesCommand = value;
					RaisePropertyChanged("RemoveEdgesCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectEdges")]
		public ICommand SelectEdgesCommand
		{
			get
			{
				return m_SelectEdgesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => SelectEdgesCommand = newValue);
				}
				ICommand val = m_SelectEdgesCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_SelectEdgesCommand;
					m_SelectEdgesCommand = value;
					RaisePropertyChanged("SelectEdgesCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectEdges")]
		public ICommand ReselectEdgesCommand
		{
			get
			{
				return m_ReselectEdgesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => ReselectEdgesCommand = newValue);
				}
				ICommand val = m_ReselectEdgesCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_ReselectEdgesCommand;
					m_ReselectEdgesCommand = value;
					RaisePropertyChanged("ReselectEdgesCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ListGotFocus")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => ListGotFocusCommand = newValue);
				}
				ICommand val = m_ListGotFocusCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_ListGotFocusCommand;
					m_ListGotFocusCommand = value;
					RaisePropertyChanged("ListGotFocusCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ListLostFocus")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => ListLostFocusCommand = newValue);
				}
				ICommand val = m_ListLostFocusCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_ListLostFocusCommand;
					m_ListLostFocusCommand = value;
					RaisePropertyChanged("ListLostFocusCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void DisposeManaged()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void FinalizeManaged()
		{
		}

		/// <summary>
		/// On true, marks this instance disposed and then, through finally, hands over to the base
		/// even if the marking throws; on false, it goes straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		/// <summary>
		/// Editable view model typed for the result method. Its only state is a disposed flag,
		/// which, as in the outer class, is set before Dispose(true) passes to the base.
		/// </summary>
		public class EditableResultMethodViewModel : ManagedUI.Interop.EditableViewModelBase
		{
			private bool m_IsDisposed;

			private void DisposeManaged()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			private void FinalizeManaged()
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		/// Copy is the zero value, so a default-initialized ResultMethod reads as Copy.
		/// </summary>
		public enum ResultMethod
		{
			Copy = 0,
			Modify = 1
		}
	}
}
