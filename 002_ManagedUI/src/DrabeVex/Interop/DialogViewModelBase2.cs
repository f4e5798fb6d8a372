/*
 * Gives dialog view models four command slots, OK, Apply, Cancel and Help, on top of
 * NativeModelBase. Each slot is a private field behind a private setter, and every setter works in
 * the same order: a non-null value registers a callback with the base so that base disposal can
 * later set the slot to null, the field is swapped, PropertyChanged is raised, and only then is
 * the replaced command disposed if it implements IDisposable. Dispose adds no cleanup of its own
 * and passes both the true and false paths to the base class.
 */
using System;
using NativeLayouts;
using System.Windows;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.Interop
{
	public partial class DialogViewModelBase2
	: NativeModelBase
		, global::System.IDisposable
	{
		private void DestroyMembers()
		{
		}
		
		private void FinalizeMembers()
		{
		}
		
		///<summary>
///命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("OK")]
[global::System.ComponentModel.BrowsableAttribute(false)]
public global::System.Windows.Input.ICommand OKCommand
{
	get
	{
		return this.m_OKCommand;
	}
	// A non-null value registers the callback before the equality check, so assigning the current
	// command again still adds another callback; at disposal the base calls them all with null,
	// and only the first call changes anything.
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.OKCommand = v);
		}
		if (this.m_OKCommand != value)
		{
			var preValue = this.m_OKCommand;
			this.m_OKCommand = value;
			// The old command is disposed only after listeners have been told about the new one,
			// so handlers never see a disposed command in this slot.
			this.RaisePropertyChanged("OKCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		// Keeps this instance reachable until the setter ends, so it cannot be finalized while the
		// swap is still running.
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_OKCommand;

		
		
		///<summary>
///命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Apply")]
[global::System.ComponentModel.BrowsableAttribute(false)]
public global::System.Windows.Input.ICommand ApplyCommand
{
	get
	{
		return this.m_ApplyCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.ApplyCommand = v);
		}
		if (this.m_ApplyCommand != value)
		{
			var preValue = this.m_ApplyCommand;
			this.m_ApplyCommand = value;
			this.RaisePropertyChanged("ApplyCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_ApplyCommand;

		
		
		///<summary>
///命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Cancel")]
[global::System.ComponentModel.BrowsableAttribute(false)]
public global::System.Windows.Input.ICommand CancelCommand
{
	get
	{
		return this.m_CancelCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.CancelCommand = v);
		}
		if (this.m_CancelCommand != value)
		{
			var preValue = this.m_CancelCommand;
			this.m_CancelCommand = value;
			this.RaisePropertyChanged("CancelCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_CancelCommand;

		
		
		///<summary>
///命令コマンドの参照
///</summary>
[global::System.ComponentModel.DisplayNameAttribute("Help")]
[global::System.ComponentModel.BrowsableAttribute(false)]
public global::System.Windows.Input.ICommand HelpCommand
{
	get
	{
		return this.m_HelpCommand;
	}
	private set
	{
		if (value != null)
		{
			this.RegisterCommandDestroyer(v => this.HelpCommand = v);
		}
		if (this.m_HelpCommand != value)
		{
			var preValue = this.m_HelpCommand;
			this.m_HelpCommand = value;
			this.RaisePropertyChanged("HelpCommand");
			var preDestroy = preValue as System.IDisposable;
			if (preDestroy != null)
			{
				preDestroy.Dispose();
			}
		}
		global::System.GC.KeepAlive(this);
	}
}
private global::System.Windows.Input.ICommand m_HelpCommand;

		

		
		/// <summary>
		/// Whatever the try block does, the finally always passes the same flag to the base, where
		/// commands and native resources are released on the true path.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					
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
}
