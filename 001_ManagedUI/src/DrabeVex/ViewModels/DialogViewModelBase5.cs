/*
 * Adds the four standard dialog actions on top of the native view-model base, and each command
 * forwards to the matching call on the native model. The constructor registers one destroyer per
 * command. It runs before any derived constructor, so these four are the first destroyers the base
 * invokes during disposal. Dispose only sets a flag local to this class and always passes the call
 * down to the base, which does the actual teardown.
 */
using System;
using System.Runtime.InteropServices;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels;

public class DialogViewModelBase5 : global::ManagedUI.Interop.NativeViewModelBase4, global::System.IDisposable
{
	private bool m_IsDisposed;

	private global::System.Windows.Input.ICommand m_OKCommand;

	private global::System.Windows.Input.ICommand m_ApplyCommand;

	private global::System.Windows.Input.ICommand m_CancelCommand;

	private global::System.Windows.Input.ICommand m_HelpCommand;

	public unsafe DialogViewModelBase5(global::IXformRectangularArrayManager* nativeModel) : base(nativeModel)
	{
		// The lambda reads RawNativeModel when the command executes rather than capturing the
		// constructor's pointer, so every call goes through the handle that the base owns.
		m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
		RegisterPropertyDestroyer(DestroyOKCommandProperty);
		m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
		RegisterPropertyDestroyer(DestroyApplyCommandProperty);
		m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
		RegisterPropertyDestroyer(DestroyCancelCommandProperty);
		m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
		RegisterPropertyDestroyer(DestroyHelpCommandProperty);
	}

	/// <summary>
	/// Browsable(false) keeps this command out of property grids, which would otherwise list it
	/// because the base carries an ExpandableObjectConverter.
	/// </summary>
	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DisplayName("OKCommand")]
	public global::System.Windows.Input.ICommand OKCommand => m_OKCommand;

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DisplayName("ApplyCommand")]
	public global::System.Windows.Input.ICommand ApplyCommand => m_ApplyCommand;

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DisplayName("CancelCommand")]
	public global::System.Windows.Input.ICommand CancelCommand => m_CancelCommand;

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DisplayName("HelpCommand")]
	public global::System.Windows.Input.ICommand HelpCommand => m_HelpCommand;

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// The finally makes the base release its native handles even if the code in the try
			// throws.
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
			base.Dispose(false);
		}
	}

	private void DestroyOKCommandProperty()
	{
		// Each destroyer copies the field, nulls it, raises PropertyChanged so bindings re-read a
		// null command, and only then disposes the old value if it implements IDisposable. A
		// command that does not implement IDisposable is released by dropping the reference.
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand oKCommand = m_OKCommand;
		m_OKCommand = null;
		RaisePropertyChanged("OKCommand");
		if (oKCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyApplyCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand applyCommand = m_ApplyCommand;
		m_ApplyCommand = null;
		RaisePropertyChanged("ApplyCommand");
		if (applyCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyCancelCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand cancelCommand = m_CancelCommand;
		m_CancelCommand = null;
		RaisePropertyChanged("CancelCommand");
		if (cancelCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}

	private void DestroyHelpCommandProperty()
	{
		m_InPropertyDestroyer = true;
		global::System.Windows.Input.ICommand helpCommand = m_HelpCommand;
		m_HelpCommand = null;
		RaisePropertyChanged("HelpCommand");
		if (helpCommand is global::System.IDisposable obj)
		{
			obj.Dispose();
		}
		GC.KeepAlive(this);
	}
}
