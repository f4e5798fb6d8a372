/*
 * Exposes four dialog buttons as bindable commands over a native offset-chains manager. When a
 * command runs, it gets the native model through RawNativeModel and calls the matching native
 * method. The constructor pairs each command field with a destroyer and passes it to
 * RegisterPropertyDestroyer. When the base disposes, it runs these destroyers: each one clears its
 * field, raises PropertyChanged so bound controls drop the command, and then disposes the old
 * command.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.ViewModels;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	public class DialogViewModel7 : ViewModelBase6, IDisposable
	{
		private bool m_IsDisposed;

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		public unsafe DialogViewModel7(IXformOffsetChainsManager* nativeModel) : base(nativeModel)
		{
			// The lambda reads RawNativeModel when the command runs, not at construction, so every
			// click goes through the base's current native model handle.
			this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
			this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
			this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
			this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
			this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
			this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
			this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
			this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Only this class's own flag is set here; the base keeps a separate private
					// m_IsDisposed.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// Base cleanup sits in finally, so the destroyers and native handles are still
					// released if the derived step throws.
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					// With disposing false, the base shown here does nothing, so this path
					// releases nothing.
					base.Dispose(disposing);
				}
			}
		}

		[Browsable(false)]
		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;

		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKCommand = m_OKCommand;
			// The field is nulled before the event is raised, so a handler that reads OKCommand
			// gets null rather than a command that is about to be disposed.
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			if (oKCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Browsable(false)]
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand => m_ApplyCommand;

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand applyCommand = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			if (applyCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Browsable(false)]
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			if (cancelCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Browsable(false)]
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand => m_HelpCommand;

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			if (helpCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
