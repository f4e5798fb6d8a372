/*
 * Dialog view model that exposes four bindable commands, OK, Apply, Cancel and Help, each kept in
 * a private field and replaced only through a private setter. Every setter follows one pattern. A
 * non-null value registers a lambda with the base's RegisterCommandDestroyer; a changed reference
 * is then stored, PropertyChanged is raised and the replaced command is disposed if it implements
 * IDisposable. Disposal adds no work of its own and forwards the flag to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;
using ManagedUI.Interop;
using ManagedUI.Shared;
using MCCoreBase.Interop;

namespace DrabeVex.Interop;

public class DialogViewModel6 : XformDistributeViewModelBase, IDisposable
{
	private ICommand m_OKCommand;

	private ICommand m_ApplyCommand;

	private ICommand m_CancelCommand;

	private ICommand m_HelpCommand;

	[Browsable(false)]
	[DisplayName("OK")]
	public ICommand OKCommand
	{
		get
		{
			return m_OKCommand;
		}
		// Each non-null assignment registers a lambda that can later reassign this property
		// through this same setter. Assigning null registers nothing.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => OKCommand = command);
			}
			ICommand m_OKCommand = this.m_OKCommand;
			if (m_OKCommand != value)
			{
				ICommand ptr = m_OKCommand;
				this.m_OKCommand = value;
				// The old command is disposed only after listeners have seen the new one, and only
				// when the reference really changed. Assigning the same instance again neither
				// notifies nor disposes.
				RaisePropertyChanged("OKCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	[Browsable(false)]
	[DisplayName("Apply")]
	public ICommand ApplyCommand
	{
		get
		{
			return m_ApplyCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => ApplyCommand = command);
			}
			ICommand m_ApplyCommand = this.m_ApplyCommand;
			if (m_ApplyCommand != value)
			{
				ICommand ptr = m_ApplyCommand;
				this.m_ApplyCommand = value;
				RaisePropertyChanged("ApplyCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	[Browsable(false)]
	[DisplayName("Cancel")]
	public ICommand CancelCommand
	{
		get
		{
			return m_CancelCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => CancelCommand = command);
			}
			ICommand m_CancelCommand = this.m_CancelCommand;
			if (m_CancelCommand != value)
			{
				ICommand ptr = m_CancelCommand;
				this.m_CancelCommand = value;
				RaisePropertyChanged("CancelCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	[Browsable(false)]
	[DisplayName("Help")]
	public ICommand HelpCommand
	{
		get
		{
			return m_HelpCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => HelpCommand = command);
			}
			ICommand m_HelpCommand = this.m_HelpCommand;
			if (m_HelpCommand != value)
			{
				ICommand ptr = m_HelpCommand;
				this.m_HelpCommand = value;
				RaisePropertyChanged("HelpCommand");
				(ptr as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Both branches only defer to the base Dispose with the same flag.
	/// </summary>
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
