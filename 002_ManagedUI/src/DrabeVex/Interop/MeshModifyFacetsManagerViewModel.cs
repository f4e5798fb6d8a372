/*
 * Backs a dialog for changing mesh facets. It holds editable child view models for the operation
 * type, selection target, preview and attribute flags and level, plus a modal content stack and
 * four commands for picking a mesh, previewing, and choosing color or level. Every property
 * follows the same pattern: for a non-null value the private setter registers a write-back lambda
 * with the matching inherited Register...Destroyer method, then swaps the field, raises
 * PropertyChanged and disposes what it replaced. Passing null through those lambdas is what clears
 * and disposes the children. Disposal flags the instance through InitializeMembers before handing
 * off to DialogViewModel8.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace DrabeVex.Interop
{
	/// <summary>
	/// Mesh Modify Facets Manager ViewModel
	/// </summary>
public class MeshModifyFacetsManagerViewModel : global::DrabeVex.Interop.DialogViewModel8
{
	/// <summary>
	/// Becomes true on the first Dispose(true) call and stays true; later calls leave it unchanged.
	/// </summary>
	bool m_IsDisposed;
	/// <summary>
	/// Supported Operation Types
	/// </summary>
	EditableOperationTypeViewModel m_OperationTypeAs;
	/// <summary>
	/// Backing field for SelectionTarget; its one-line setter registers through
	/// RegisterStringPropertyDestroyer and calls Dispose on the old EditableStringViewModel
	/// whenever a different reference replaces a non-null one.
	/// </summary>
	EditableStringViewModel m_SelectionTarget;
	/// <summary>
	/// AutomaticallyPreviewResults, UseNewAttributeColor, UseNewAttributeLevel and SeparateByLevel
	/// all register through RegisterBoolPropertyDestroyer, so several entries of the same delegate
	/// type end up registered, each lambda still targeting its own property.
	/// </summary>
	EditableBoolViewModel m_AutomaticallyPreviewResults;
	EditableBoolViewModel m_UseNewAttributeColor;
	EditableBoolViewModel m_UseNewAttributeLevel;
	/// <summary>
	/// Level is the only int-valued child and registers through RegisterIntPropertyDestroyer;
	/// setting it to null disposes the current EditableIntViewModel without registering anything
	/// new.
	/// </summary>
	EditableIntViewModel m_Level;
	EditableBoolViewModel m_SeparateByLevel;
	/// <summary>
	/// Replacing the modal stack disposes the previous ModalContentBaseViewModelStack right after
	/// listeners hear of the change, so nothing bound to the old stack should keep using it past
	/// that notification.
	/// </summary>
	ModalContentBaseViewModelStack m_ModalContentStack;
	/// <summary>
	/// Unlike the Editable children, these commands are disposed on replacement only when they
	/// implement IDisposable, since ICommand itself does not.
	/// </summary>
	ICommand m_SelectMeshCommand;
	ICommand m_PreviewCommand;
	ICommand m_SelectColorCommand;
	ICommand m_SelectLevelCommand;


	/// <summary>
	/// Called from Dispose(true), before the base class disposes, to flag the instance as disposed;
	/// the guard makes a repeat call change nothing.
	/// </summary>
	void InitializeMembers()
	{
				if(!m_IsDisposed)
		{
			m_IsDisposed = true;
		}

	}
	void InitializeFields()
	{
	}

	#region public properties
	/// <summary>
	/// OperationTypeAs Property
	/// </summary>
	public EditableOperationTypeViewModel OperationTypeAs { get { return m_OperationTypeAs; } private set { if(value != null) RegisterOperationTypePropertyDestroyer((System.Action<EditableOperationTypeViewModel>)(v => OperationTypeAs = v)); if(!object.ReferenceEquals(m_OperationTypeAs, value)) { EditableOperationTypeViewModel old = m_OperationTypeAs; m_OperationTypeAs = value; RaisePropertyChanged("OperationTypeAs"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// SelectionTarget Property
	/// </summary>
	public EditableStringViewModel SelectionTarget { get { return m_SelectionTarget; } private set { if(value != null) RegisterStringPropertyDestroyer((System.Action<EditableStringViewModel>)(v => SelectionTarget = v)); if(!object.ReferenceEquals(m_SelectionTarget, value)) { EditableStringViewModel old = m_SelectionTarget; m_SelectionTarget = value; RaisePropertyChanged("SelectionTarget"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// AutomaticallyPreviewResults Property
	/// </summary>
	public EditableBoolViewModel AutomaticallyPreviewResults { get { return m_AutomaticallyPreviewResults; } private set { if(value != null) RegisterBoolPropertyDestroyer((System.Action<EditableBoolViewModel>)(v => AutomaticallyPreviewResults = v)); if(!object.ReferenceEquals(m_AutomaticallyPreviewResults, value)) { EditableBoolViewModel old = m_AutomaticallyPreviewResults; m_AutomaticallyPreviewResults = value; RaisePropertyChanged("AutomaticallyPreviewResults"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// UseNewAttributeColor Property
	/// </summary>
	public EditableBoolViewModel UseNewAttributeColor { get { return m_UseNewAttributeColor; } private set { if(value != null) RegisterBoolPropertyDestroyer((System.Action<EditableBoolViewModel>)(v => UseNewAttributeColor = v)); if(!object.ReferenceEquals(m_UseNewAttributeColor, value)) { EditableBoolViewModel old = m_UseNewAttributeColor; m_UseNewAttributeColor = value; RaisePropertyChanged("UseNewAttributeColor"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// UseNewAttributeLevel Property
	/// </summary>
	public EditableBoolViewModel UseNewAttributeLevel { get { return m_UseNewAttributeLevel; } private set { if(value != null) RegisterBoolPropertyDestroyer((System.Action<EditableBoolViewModel>)(v => UseNewAttributeLevel = v)); if(!object.ReferenceEquals(m_UseNewAttributeLevel, value)) { EditableBoolViewModel old = m_UseNewAttributeLevel; m_UseNewAttributeLevel = value; RaisePropertyChanged("UseNewAttributeLevel"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// Level Property
	/// </summary>
	public EditableIntViewModel Level { get { return m_Level; } private set { if(value != null) RegisterIntPropertyDestroyer((System.Action<EditableIntViewModel>)(v => Level = v)); if(!object.ReferenceEquals(m_Level, value)) { EditableIntViewModel old = m_Level; m_Level = value; RaisePropertyChanged("Level"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// SeparateByLevel Property
	/// </summary>
	public EditableBoolViewModel SeparateByLevel { get { return m_SeparateByLevel; } private set { if(value != null) RegisterBoolPropertyDestroyer((System.Action<EditableBoolViewModel>)(v => SeparateByLevel = v)); if(!object.ReferenceEquals(m_SeparateByLevel, value)) { EditableBoolViewModel old = m_SeparateByLevel; m_SeparateByLevel = value; RaisePropertyChanged("SeparateByLevel"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }
	/// <summary>
	/// ModalContentStack Property
	/// </summary>
	public ModalContentBaseViewModelStack ModalContentStack { get { return m_ModalContentStack; } private set { if(value != null) RegisterModalStackPropertyDestroyer((System.Action<ModalContentBaseViewModelStack>)(v => ModalContentStack = v)); if(!object.ReferenceEquals(m_ModalContentStack, value)) { ModalContentBaseViewModelStack old = m_ModalContentStack; m_ModalContentStack = value; RaisePropertyChanged("ModalContentStack"); if(old != null) old.Dispose(); } GC.KeepAlive(this); } }

/// <summary>
/// There is no Browsable(false) here, unlike the commands in DialogViewModel9, so property browsers
/// list this command under the caption SelectMesh.
/// </summary>
[DisplayName("SelectMesh")]
public ICommand SelectMeshCommand
{
	get
	{
		return m_SelectMeshCommand;
	}
	private set
	{
		// Setting the same command again still registers one more lambda; when all are later
		// invoked with null, only the first finds a command to clear and dispose.
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => SelectMeshCommand = v));
		if(!object.ReferenceEquals(m_SelectMeshCommand, value))
		{
			ICommand old = m_SelectMeshCommand;
			m_SelectMeshCommand = value;
			RaisePropertyChanged("SelectMeshCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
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
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => PreviewCommand = v));
		if(!object.ReferenceEquals(m_PreviewCommand, value))
		{
			ICommand old = m_PreviewCommand;
			m_PreviewCommand = value;
			RaisePropertyChanged("PreviewCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("SelectColor")]
public ICommand SelectColorCommand
{
	get
	{
		return m_SelectColorCommand;
	}
	private set
	{
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => SelectColorCommand = v));
		if(!object.ReferenceEquals(m_SelectColorCommand, value))
		{
			ICommand old = m_SelectColorCommand;
			m_SelectColorCommand = value;
			RaisePropertyChanged("SelectColorCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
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
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => SelectLevelCommand = v));
		if(!object.ReferenceEquals(m_SelectLevelCommand, value))
		{
			ICommand old = m_SelectLevelCommand;
			m_SelectLevelCommand = value;
			RaisePropertyChanged("SelectLevelCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}

	#endregion public properties


	/// <summary>
	/// EditableOperationTypeViewModel
	/// </summary>
	public class EditableOperationTypeViewModel : global::ManagedUI.Interop.AssignOperationViewModel
	{
		/// <summary>
		/// This flag is separate from the outer view model's m_IsDisposed, so each instance tracks
		/// only its own disposal.
		/// </summary>
		bool m_IsDisposed;

		void InitializeMembers()
		{
			if(!m_IsDisposed)
			{
				m_IsDisposed = true;
			}

		}
		void InitializeFields()
		{
		}

		/// <summary>
		/// Dispose(true) runs InitializeMembers to set this child's flag, and the finally reaches
		/// AssignOperationViewModel's Dispose(true) even if that step throws; Dispose(false)
		/// forwards straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if(disposing) { try {
					InitializeMembers();
					}
		finally { base.Dispose(true); }
			} else { try {
				}
				finally { base.Dispose(false); }
			}
		}
	}
	/// <summary>
	/// The values take the implicit numbering Create = 0, Remove = 1, RemoveCreate = 2, Repair = 3,
	/// so a default-initialised OperationType is Create.
	/// </summary>
	public enum OperationType
	{
		Create,
		Remove,
		RemoveCreate,
		Repair
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		// The finally ensures DialogViewModel8 still disposes even if flagging this instance
		// throws.
		if(disposing) { try {
					InitializeMembers();
					}
		finally { base.Dispose(true); }
		} else { try {
			}
			finally { base.Dispose(false); }
		}
	}
}
}
