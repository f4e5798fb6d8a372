/*
 * Exposes the four dialog buttons OK, Apply, Cancel and Help as bindable commands over a native
 * stretch manager. The constructor wraps each native call in an ActionCommand and registers a
 * matching destroyer with the base class, which runs them all during disposal. Each destroyer
 * clears its field, announces the change and then disposes the old command. Dispose(true) flags
 * this level as disposed and then always hands over to the base, which runs the destroyers and
 * frees the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

using QuameFen;
using QuameFen.MVVM;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
	public class DialogViewModel12 : NativeModelViewModel5, IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		[DisplayName("OKCommand")]
		[Browsable(false)]
		public ICommand OKCommand
		{
			get
			{
				return this.m_OKCommand;
			}
		}

		/// <summary>
		/// The order matters. The field is cleared before the notice, so a binding that re-reads
		/// OKCommand gets null. The old command is disposed only after listeners have been told.
		/// The Apply, Cancel and Help destroyers follow the same steps.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand oldValue = this.m_OKCommand;
			this.m_OKCommand = null;
			this.RaisePropertyChanged("OKCommand");
			IDisposable disposable = oldValue as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[Browsable(false)]
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return this.m_ApplyCommand;
			}
		}

		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand oldValue = this.m_ApplyCommand;
			this.m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
			IDisposable disposable = oldValue as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		[Browsable(false)]
		public ICommand CancelCommand
		{
			get
			{
				return this.m_CancelCommand;
			}
		}

		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand oldValue = this.m_CancelCommand;
			this.m_CancelCommand = null;
			this.RaisePropertyChanged("CancelCommand");
			IDisposable disposable = oldValue as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		[Browsable(false)]
		public ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand oldValue = this.m_HelpCommand;
			this.m_HelpCommand = null;
			this.RaisePropertyChanged("HelpCommand");
			IDisposable disposable = oldValue as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private bool m_IsDisposed;

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		/// <summary>
		/// Each lambda reads RawNativeModel when the command executes, not when it is built. Each
		/// destroyer is registered right after its command, so the base's chain tears them down in
		/// this order: OK, Apply, Cancel, Help.
		/// </summary>
		public unsafe DialogViewModel12(IXformStretchManager* nativeModel) : base(nativeModel)
		{
			this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
			this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
			this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
			this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
			this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
			this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
			this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
			this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
		}
	}
}
