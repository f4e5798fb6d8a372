/*
 * Exposes four dialog buttons of a native project manager as WPF commands. Each command calls the
 * matching native method through RawNativeModel at the moment it runs. The constructor pairs every
 * command with a destroyer registered on the base class. On managed dispose the base runs those
 * destroyers, which null the field, notify bindings and dispose the old command, before it
 * releases the observer and project handles. Dispose here only marks this class's own flag and
 * then always hands on to the base.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	public class DialogViewModel9 : NativeModelViewModel4, IDisposable
	{
		private bool m_IsDisposed = false;
		
		private System.Windows.Input.ICommand m_OKCommand;
		
		private System.Windows.Input.ICommand m_ApplyCommand;
		
		private System.Windows.Input.ICommand m_CancelCommand;
		
		private System.Windows.Input.ICommand m_HelpCommand;

		/// <summary>
		/// The lambdas read RawNativeModel on each execution rather than capturing the pointer, so
		/// every call goes through the base's project handle. Each destroyer is registered right
		/// after its command, and they run in registration order, OK first and Help last.
		/// </summary>
		public unsafe DialogViewModel9(IXformProjectManager* nativeModel) : base(nativeModel)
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
		
		
		[Browsable(false)]
		[DisplayNameAttribute("OKCommand")]
		public System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return this.m_OKCommand;
			}
		}
		
		
		private void DestroyOKCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_OKCommand;
			// The field is cleared before the change is raised, so a binding that re-reads
			// OKCommand gets null rather than a command that is about to be disposed. The type
			// check skips Dispose for commands that are not IDisposable.
			this.m_OKCommand = null;
			this.RaisePropertyChanged("OKCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[Browsable(false)]
		[DisplayNameAttribute("ApplyCommand")]
		public System.Windows.Input.ICommand ApplyCommand
		{
			get
			{
				return this.m_ApplyCommand;
			}
		}
		
		
		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_ApplyCommand;
			this.m_ApplyCommand = null;
			this.RaisePropertyChanged("ApplyCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[DisplayNameAttribute("CancelCommand")]
		[Browsable(false)]
		public System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return this.m_CancelCommand;
			}
		}
		
		
		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_CancelCommand;
			this.m_CancelCommand = null;
			this.RaisePropertyChanged("CancelCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		
		[Browsable(false)]
		[DisplayNameAttribute("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return this.m_HelpCommand;
			}
		}
		
		
		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand oldValue = this.m_HelpCommand;
			this.m_HelpCommand = null;
			this.RaisePropertyChanged("HelpCommand");
			if ((oldValue is System.IDisposable))
			{
				((System.IDisposable)(oldValue)).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool mgdDisposing)
		{
			// On the managed path the finally makes the base dispose run even if the flag update
			// throws. The unmanaged path does nothing here beyond the base call.
			if (mgdDisposing)
			{
				try
				{
					if ((this.m_IsDisposed == false))
					{
						this.m_IsDisposed = true;
					}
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
