/*
 * Concrete chaining-method editor that adds an AssignValue command and keeps Value in its own
 * auto-property, replacing the base's field-backed one. OnAssignValueCommand turns a command
 * string into the enum and stores it in Value.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;
using ManagedUI.Shared;
using DrabeVex.Interop;

namespace ManagedUI.Interop;

public class ChainingMethodEditor : ChainingMethodEditorBase
{
	private ICommand m_AssignValueCommand;

	[DisplayName("AssignValue")]
	public ICommand AssignValueCommand
	{
		get
		{
			return m_AssignValueCommand;
		}
		// Same swap pattern as EnterKeyCommand. A non-null value registers a reset lambda; a
		// changed reference is stored and notified, then the replaced command is disposed.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => AssignValueCommand = command);
			}
			ICommand m_AssignValueCommand = this.m_AssignValueCommand;
			if (m_AssignValueCommand != value)
			{
				ICommand ptr = m_AssignValueCommand;
				this.m_AssignValueCommand = value;
				RaisePropertyChanged("AssignValueCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public override XformDistributeManagerViewModel.ChainingMethod Value { get; set; }

	/// <summary>
	/// Enum.Parse matches member names case-sensitively and also accepts numeric strings. An
	/// unknown name throws ArgumentException, and null throws ArgumentNullException.
	/// </summary>
	private void OnAssignValueCommand(string value)
	{
		Value = (XformDistributeManagerViewModel.ChainingMethod)Enum.Parse(typeof(XformDistributeManagerViewModel.ChainingMethod), value);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		base.Dispose(false);
	}
}
