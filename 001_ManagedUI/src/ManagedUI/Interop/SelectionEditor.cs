/*
 * Concrete editor for a selection-type value. It adds a string-driven assign command and turns
 * native value records into SelectionType entries when they are added to or removed from a
 * collection. The constructor registers DestroyAssignValueCommandProperty, so disposal clears and
 * disposes that command through the destroyer chain, and the base disposal then always runs in a
 * finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using QuameFen.MVVM;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop;

public partial class SelectionEditor : SelectionEditorBase
{
	private bool m_IsDisposed;

	private global::System.Windows.Input.ICommand m_AssignValueCommand;

	public unsafe SelectionEditor(IMeshSmoothAreaManager.IEditableSelectionType* nativeModel) : base(nativeModel)
	{
		m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
		RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
	}

	/// <summary>The record holds the native value, the enum's number.</summary>
	protected override unsafe void AddCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> collection, NativeInterop.NativeRecord84* spValue)
	{
		collection.Add((MeshSmoothAreaManagerViewModel.SelectionType)(*spValue->Value));
	}

	protected override unsafe void RemoveCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> collection, NativeInterop.NativeRecord84* spValue)
	{
		collection.Remove((MeshSmoothAreaManagerViewModel.SelectionType)(*spValue->Value));
	}

	[Browsable(false)]
	[DisplayName("AssignValueCommand")]
	public ICommand AssignValueCommand => m_AssignValueCommand;

	public override MeshSmoothAreaManagerViewModel.SelectionType Value { get; set; }

	private void OnAssignValueCommand(string value)
	{
		// The text must be a SelectionType member name or a number, and the match is
		// case-sensitive: "Mesh" parses, "mesh" throws, and so does null.
		Value = (MeshSmoothAreaManagerViewModel.SelectionType)Enum.Parse(MeshSmoothAreaManagerViewModel.SelectionType.Mesh.GetType(), value);
	}

	private void DestroyManagedResources()
	{
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				DestroyManagedResources();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}

	private void DestroyAssignValueCommandProperty()
	{
		// The field is nulled and the change announced before the old command is disposed, so a
		// binding that re-reads the property gets null rather than a disposed command.
		m_InPropertyDestroyer = true;
		ICommand currentCommand = m_AssignValueCommand;
		m_AssignValueCommand = null;
		RaisePropertyChanged("AssignValueCommand");
		(currentCommand as IDisposable)?.Dispose();
	}
}
