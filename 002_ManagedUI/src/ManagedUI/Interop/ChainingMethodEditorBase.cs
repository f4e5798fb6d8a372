/*
 * Abstract base for editors of a chaining-method value, built on ChainingViewModelBase. It adds an
 * EnterKey command tracked through the base's command-destroyer chain, a virtual Value and plain
 * state flags. Disposal forwards to the base; the base's false path releases nothing.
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

public abstract class ChainingMethodEditorBase : ChainingViewModelBase, IDisposable
{
	private ICommand m_EnterKeyCommand;

	private XformDistributeManagerViewModel.ChainingMethod m_Value;

	[DisplayName("EnterKey")]
	public ICommand EnterKeyCommand
	{
		get
		{
			return m_EnterKeyCommand;
		}
		// A non-null value registers a lambda with RegisterCommandDestroyer. When the base's
		// Cleanup invokes the combined destroyer with null, this setter runs again with null. That
		// disposes the stored command and raises EnterKeyCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => EnterKeyCommand = command);
			}
			ICommand m_EnterKeyCommand = this.m_EnterKeyCommand;
			if (m_EnterKeyCommand != value)
			{
				ICommand ptr = m_EnterKeyCommand;
				this.m_EnterKeyCommand = value;
				RaisePropertyChanged("EnterKeyCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Field-backed and raises no notification. ChainingMethodEditor overrides it with its own
	/// storage, so on that type Value never reads or writes m_Value.
	/// </summary>
	public virtual XformDistributeManagerViewModel.ChainingMethod Value
	{
		get
		{
			return m_Value;
		}
		set
		{
			m_Value = value;
		}
	}

	/// <summary>
	/// These flags are plain auto-properties, and setting them raises no PropertyChanged.
	/// </summary>
	public bool IsEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	public bool IsHardLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	public bool IsSoftLocked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	public bool HasSyntaxError
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	public bool HasValue
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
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
		try
		{
		}
		finally
		{
			base.Dispose(false);
		}
	}
}
