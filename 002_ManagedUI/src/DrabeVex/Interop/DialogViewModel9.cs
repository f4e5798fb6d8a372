/*
 * Exposes four dialog command slots (OK, Apply, Cancel, Help) on top of ViewModelBase9. Each slot
 * is a property whose private setter swaps the stored command, raises PropertyChanged and disposes
 * the replaced command if it implements IDisposable. Every non-null assignment also registers a
 * lambda that writes back into the same property, so ViewModelBase9.ReleaseMembers can clear all
 * four at once by invoking the combined delegate with null. Teardown goes through Dispose(bool),
 * which leaves the work to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
namespace DrabeVex.Interop
{
	/// <summary>
	/// Dialog view model with OK, Apply, Cancel and Help commands.
	/// </summary>
public class DialogViewModel9 : global::ManagedUI.Interop.ViewModelBase9, IDisposable
{
	ICommand m_OKCommand;
	ICommand m_ApplyCommand;
	ICommand m_CancelCommand;
	ICommand m_HelpCommand;

	void InitializeMembers()
	{
	}
	void InitializeFields()
	{
	}

	#region public properties
/// <summary>
/// Browsable(false) hides the command from property-browser listings, and DisplayName only sets the
/// caption a browser would show.
/// </summary>
[DisplayName("OK")]
[Browsable(false)]
public ICommand OKCommand
{
	get
	{
		return m_OKCommand;
	}
	private set
	{
		// Each non-null assignment adds another copy of the lambda, even for the same command;
		// when they are later invoked with null, the first copy clears the field and the rest hit
		// an equal reference and do nothing.
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => OKCommand = v));
		if(!object.ReferenceEquals(m_OKCommand, value))
		{
			ICommand old = m_OKCommand;
			m_OKCommand = value;
			// The field is updated before notifying so handlers read the new command, and the old
			// one is disposed only after listeners have been told.
			RaisePropertyChanged("OKCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("Apply")]
[Browsable(false)]
public ICommand ApplyCommand
{
	get
	{
		return m_ApplyCommand;
	}
	private set
	{
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => ApplyCommand = v));
		if(!object.ReferenceEquals(m_ApplyCommand, value))
		{
			ICommand old = m_ApplyCommand;
			m_ApplyCommand = value;
			RaisePropertyChanged("ApplyCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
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
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => CancelCommand = v));
		if(!object.ReferenceEquals(m_CancelCommand, value))
		{
			ICommand old = m_CancelCommand;
			m_CancelCommand = value;
			RaisePropertyChanged("CancelCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("Help")]
[Browsable(false)]
public ICommand HelpCommand
{
	get
	{
		return m_HelpCommand;
	}
	private set
	{
		if(value != null) 
			RegisterCommandDestroyer((System.Action<ICommand>)(v => HelpCommand = v));
		if(!object.ReferenceEquals(m_HelpCommand, value))
		{
			ICommand old = m_HelpCommand;
			m_HelpCommand = value;
			RaisePropertyChanged("HelpCommand");
			System.IDisposable oldDisposable = old as System.IDisposable;
			if(oldDisposable != null)
				oldDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
	#endregion public properties

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		// Neither branch does work of its own; the finally forwards the flag to ViewModelBase9,
		// whose Dispose(true) clears these commands through the registered lambdas.
		if(disposing) { try {
					}
		finally { base.Dispose(true); }
		} else { try {
			}
			finally { base.Dispose(false); }
		}
	}
}
}
