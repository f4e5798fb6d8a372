/*
 * Base editor for a selection-type value, with enter-key and delete commands that forward to the
 * native model. It also holds the current value, editing-state flags, and standard and recent
 * value lists. It owns two native value observers, and derived classes supply AddCollectionValue
 * and RemoveCollectionValue to turn native records into enum entries. Dispose(true) first
 * unregisters and resets both observers, then calls the base disposal, and finally frees the
 * observer handles, recent before standard. Each step sits in a finally so a throw in one still
 * runs the rest.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using DrabeVex.ViewModels;
using NativeInterop;
using QuameFen.MVVM;

namespace ManagedUI.Interop;

[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class SelectionEditorBase : SelectionViewModelBase, IDisposable
{
	private bool m_IsDisposed;

	private global::System.Windows.Input.ICommand m_EnterKeyCommand;

	private global::System.Windows.Input.ICommand m_DeleteCommand;

	private MeshSmoothAreaManagerViewModel.SelectionType _Value;

	private global::System.Collections.ObjectModel.ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> _StandardValues;

	private global::System.Collections.ObjectModel.ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> _RecentValues;

	private readonly NativeSelectionValueObserver m_spStandardValuesObserver;

	private readonly NativeSelectionValueObserver m_spRecentValuesObserver;

	protected unsafe SelectionEditorBase(IMeshSmoothAreaManager.IEditableSelectionType* nativeModel) : base(nativeModel)
	{
		m_spStandardValuesObserver = new NativeSelectionValueObserver();
		m_spRecentValuesObserver = new NativeSelectionValueObserver();
		// The lambda dereferences RawNativeModel when the command executes, not at construction,
		// so it calls whatever pointer the model handle holds at that moment.
		m_EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
		RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
		// No destroyer is registered for this command, so only the enter-key command is cleared
		// during disposal.
		m_DeleteCommand = new ActionCommand(() => RawNativeModel->Delete());
		_StandardValues = new ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType>();
		_RecentValues = new ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType>();
	}

	[DisplayName("EnterKeyCommand")]
	[Category("EditableValue")]
	public ICommand EnterKeyCommand => m_EnterKeyCommand;

	[Category("EditableValue")]
	[DisplayName("DeleteCommand")]
	public ICommand DeleteCommand => m_DeleteCommand;

	[Category("EditableValue")]
	public virtual MeshSmoothAreaManagerViewModel.SelectionType Value
	{
		get
		{
			return _Value;
		}
		set
		{
			_Value = value;
		}
	}

	[Category("EditableValue")]
	public bool IsEnabled { get; set; }

	[Category("EditableValue")]
	public bool IsReadOnly { get; set; }

	[Category("EditableValue")]
	public bool IsHardLocked { get; set; }

	[Category("EditableValue")]
	public bool IsSoftLocked { get; set; }

	[Category("EditableValue")]
	public bool HasSyntaxError { get; set; }

	[Category("EditableValue")]
	public bool HasValue { get; set; }

	[Category("EditableValue")]
	public ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> StandardValues
	{
		get
		{
			return _StandardValues;
		}
		set
		{
			_StandardValues = value;
		}
	}

	[Category("EditableValue")]
	public bool UseRecentValues { get; set; }

	[Category("EditableValue")]
	public bool CanRemoveRecentValues { get; set; }

	[Category("EditableValue")]
	public ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> RecentValues
	{
		get
		{
			return _RecentValues;
		}
		set
		{
			_RecentValues = value;
		}
	}

	/// <summary>
	/// Shows the value in braces in the debugger, e.g. {Mesh} when Value is SelectionType.Mesh.
	/// </summary>
	protected virtual string DebuggerDisplay => "{" + Value.ToString() + "}";

	protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> collection, NativeRecord84* spValue);

	protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.SelectionType> collection, NativeRecord84* spValue);

	/// <summary>
	/// Each observer is passed to Module1.UnregisterAreaSelectionValuesObserver before its handle is reset, so the pointer is read
	/// while the handle still holds it.
	/// </summary>
	private unsafe void OnDispose()
	{
		// This guard makes a second call a no-op, so the observers are not unregistered twice.
		if (m_IsDisposed)
		{
			return;
		}
		Module1.UnregisterAreaSelectionValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
		m_spStandardValuesObserver.reset();
		Module1.UnregisterAreaSelectionValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
		m_spRecentValuesObserver.reset();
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
				OnDispose();
			}
			finally
			{
				try
				{
					// Base disposal runs between the observer reset and the freeing of the
					// observer handles, so the handles stay allocated while the base tears down.
					base.Dispose(disposing: true);
				}
				finally
				{
					try
					{
						m_spRecentValuesObserver.Dispose();
					}
					finally
					{
						m_spStandardValuesObserver.Dispose();
					}
				}
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}

	private void DestroyEnterKeyCommandProperty()
	{
		// Same order as the other destroyers: null the field, announce the change, then dispose
		// the old command.
		m_InPropertyDestroyer = true;
		ICommand currentCommand = m_EnterKeyCommand;
		m_EnterKeyCommand = null;
		RaisePropertyChanged("EnterKeyCommand");
		(currentCommand as IDisposable)?.Dispose();
	}
}
