/*
 * Backs a mesh trim-to-surface dialog model that holds editable bool and string values, a
 * collection of mesh entity references and ten commands, all in private fields. Only the
 * collection and the commands have read-only getters here. Each held object has its own teardown
 * method, which sets the inherited m_InPropertyDestroyer flag, nulls the field, raises
 * PropertyChanged for the matching name and disposes the old value. The value-model teardowns
 * dispose after a null check. The command teardowns call GC.KeepAlive first and dispose only when
 * the command also implements IDisposable. Dispose records this class's flag and always passes the
 * call on to CommandDialogViewModel.
 */
using HandleProcessCorruptedStateExceptionsAttribute = System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute;
namespace DrabeVex.ViewModels
{
	using System;
	using System.Runtime.InteropServices;
	using ManagedUI.Interop;
	using MCCoreBase.ViewModels;
	using MCCoreBase.ViewModels.Entity;
	using System.ComponentModel;
	using System.Windows.Input;
	public class MeshTrimToSurfaceManagerViewModel : CommandDialogViewModel
	{
		/// <summary>
		/// Only records that a disposing call has happened. Each later Dispose(true) still reaches
		/// base.Dispose(true).
		/// </summary>
		private bool m_IsDisposed;
		private EditableBoolViewModel m_CreateCap;
		private EditableBoolViewModel m_SplitMesh;
		private EditableStringViewModel m_TrimToolName;
		private EntityReferenceViewModelCollection m_MeshEntityReferences;
		private ICommand m_RemoveTargetMeshCommand;
		private ICommand m_ReverseTargetMeshCommand;
		private ICommand m_ReverseAllCommand;
		private ICommand m_AddSelectionCommand;
		private ICommand m_ReselectAllCommand;
		private ICommand m_TrimToolCommand;
		private ICommand m_TrimToolGotFocusCommand;
		private ICommand m_TrimToolLostFocusCommand;
		private ICommand m_ListGotFocusCommand;
		private ICommand m_ListLostFocusCommand;
		/// <summary>
		/// Both branches reach the base through finally, so base cleanup happens even when the
		/// local step throws.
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
		/// Takes no arguments and returns nothing, so it fits an Action. The value is read into a
		/// local first so PropertyChanged can report the cleared field before the old object is
		/// disposed.
		/// </summary>
		private void DestroyCreateCapProperty()
		{
			m_InPropertyDestroyer = true;
			
				EditableBoolViewModel value = m_CreateCap;
				m_CreateCap = null;
				RaisePropertyChanged("CreateCap");
				// A null field is tolerated. A second run of this teardown announces the name
				// again and disposes nothing.
				if (value != null)
				{
					value.Dispose();
				}
			
			GC.KeepAlive(this);
		}
		private void DestroySplitMeshProperty()
		{
			m_InPropertyDestroyer = true;
			
				EditableBoolViewModel value = m_SplitMesh;
				m_SplitMesh = null;
				RaisePropertyChanged("SplitMesh");
				if (value != null)
				{
					value.Dispose();
				}
			
			GC.KeepAlive(this);
		}
		private void DestroyTrimToolNameProperty()
		{
			m_InPropertyDestroyer = true;
			
				EditableStringViewModel value = m_TrimToolName;
				m_TrimToolName = null;
				RaisePropertyChanged("TrimToolName");
				if (value != null)
				{
					value.Dispose();
				}
			
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Returns the current collection, or null once DestroyMeshEntityReferencesProperty has
		/// run.
		/// </summary>
		public EntityReferenceViewModelCollection MeshEntityReferences
		{
			get
			{
				return m_MeshEntityReferences;
			}
		}
		private void DestroyMeshEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			
				EntityReferenceViewModelCollection value = m_MeshEntityReferences;
				m_MeshEntityReferences = null;
				RaisePropertyChanged("MeshEntityReferences");
				if (value != null)
				{
					value.Dispose();
				}
			
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The DisplayName string matches the name the teardown passes to RaisePropertyChanged.
		/// Keep the two in step when renaming.
		/// </summary>
		[DisplayName("RemoveTargetMeshCommand")]
		public ICommand RemoveTargetMeshCommand
		{
			get
			{
				return m_RemoveTargetMeshCommand;
			}
		}
		/// <summary>
		/// The field is typed as ICommand, so the old command is disposed only if its runtime
		/// object also implements IDisposable. A command that does not is simply dropped from the
		/// field.
		/// </summary>
		private void DestroyRemoveTargetMeshCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_RemoveTargetMeshCommand;
			m_RemoveTargetMeshCommand = null;
			RaisePropertyChanged("RemoveTargetMeshCommand");
			
			// KeepAlive keeps this view model reachable through the event raise. The disposal that
			// follows works only on the local copy of the command.
			GC.KeepAlive(this);
			// Storing the as-cast result in an Object and casting it back has the same effect as
			// calling Dispose on the IDisposable directly.
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("ReverseTargetMeshCommand")]
		public ICommand ReverseTargetMeshCommand
		{
			get
			{
				return m_ReverseTargetMeshCommand;
			}
		}
		private void DestroyReverseTargetMeshCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReverseTargetMeshCommand;
			m_ReverseTargetMeshCommand = null;
			RaisePropertyChanged("ReverseTargetMeshCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("ReverseAllCommand")]
		public ICommand ReverseAllCommand
		{
			get
			{
				return m_ReverseAllCommand;
			}
		}
		private void DestroyReverseAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReverseAllCommand;
			m_ReverseAllCommand = null;
			RaisePropertyChanged("ReverseAllCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("AddSelectionCommand")]
		public ICommand AddSelectionCommand
		{
			get
			{
				return m_AddSelectionCommand;
			}
		}
		private void DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_AddSelectionCommand;
			m_AddSelectionCommand = null;
			RaisePropertyChanged("AddSelectionCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("ReselectAllCommand")]
		public ICommand ReselectAllCommand
		{
			get
			{
				return m_ReselectAllCommand;
			}
		}
		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("TrimToolCommand")]
		public ICommand TrimToolCommand
		{
			get
			{
				return m_TrimToolCommand;
			}
		}
		private void DestroyTrimToolCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_TrimToolCommand;
			m_TrimToolCommand = null;
			RaisePropertyChanged("TrimToolCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("TrimToolGotFocusCommand")]
		public ICommand TrimToolGotFocusCommand
		{
			get
			{
				return m_TrimToolGotFocusCommand;
			}
		}
		private void DestroyTrimToolGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_TrimToolGotFocusCommand;
			m_TrimToolGotFocusCommand = null;
			RaisePropertyChanged("TrimToolGotFocusCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("TrimToolLostFocusCommand")]
		public ICommand TrimToolLostFocusCommand
		{
			get
			{
				return m_TrimToolLostFocusCommand;
			}
		}
		private void DestroyTrimToolLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_TrimToolLostFocusCommand;
			m_TrimToolLostFocusCommand = null;
			RaisePropertyChanged("TrimToolLostFocusCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
		}
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
		}
		/// <summary>
		/// After this runs, a handler that rereads ListLostFocusCommand in response to the event
		/// gets null.
		/// </summary>
		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand value = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			
			GC.KeepAlive(this);
			Object disposable = value as IDisposable;
			if (disposable != null)
			{
				((IDisposable)disposable).Dispose();
			}
		}
	}
}
