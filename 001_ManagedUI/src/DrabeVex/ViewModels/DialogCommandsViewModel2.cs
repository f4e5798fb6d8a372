/*
 * Exposes four read-only dialog command slots on top of the native-model view model base, with one
 * teardown routine per slot. Each teardown clears its field, announces the change through the
 * inherited PropertyChanged event, then disposes the old command if it implements IDisposable.
 * Dispose sets this class's own flag and then always hands off to the base. On the disposing path
 * the base runs the registered property destroyers, then releases the observer and the native
 * model.
 */
namespace DrabeVex.ViewModels
{
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;
	public class DialogCommandsViewModel2 : ManagedUI.Interop.NativeModelViewModelBase, IDisposable
	{
		/// <summary>
		/// Set on the first disposing call. It is separate from the base class's private flag of
		/// the same name and does not stop later calls from reaching base.Dispose.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;
		/// <summary>
		/// The finally blocks make sure base.Dispose runs even if the local step throws. With
		/// disposing false, the base implementation shown does no work.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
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
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		[Browsable(false)]
		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			// The field is cleared before PropertyChanged is raised. A handler that rereads
			// OKCommand therefore gets null rather than a command that is about to be disposed.
			ICommand tmp0_rval = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			IDisposable tmp0_disposable = tmp0_rval as IDisposable;
			if (tmp0_disposable != null)
			{
				tmp0_disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		[Browsable(false)]
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}
		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp1_rval = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			IDisposable tmp1_disposable = tmp1_rval as IDisposable;
			if (tmp1_disposable != null)
			{
				tmp1_disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		[Browsable(false)]
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp2_rval = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			IDisposable tmp2_disposable = tmp2_rval as IDisposable;
			if (tmp2_disposable != null)
			{
				tmp2_disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("HelpCommand")]
		[Browsable(false)]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}
		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp3_rval = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			IDisposable tmp3_disposable = tmp3_rval as IDisposable;
			if (tmp3_disposable != null)
			{
				tmp3_disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
