/*
 * Dialog view model over the native spline refit model inherited from NativeSplineViewModelBase.
 * It exposes OK, Apply, Cancel and Help commands as read-only properties backed by private fields.
 * Each Destroy...Property method clears one command field, raises PropertyChanged under that
 * command's name and then disposes the old command if it implements IDisposable. Dispose marks
 * this object and always forwards to the base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
	public class WireframeSplineDialogViewModel : NativeSplineViewModelBase, IDisposable
	{
		private bool m_IsDisposed;

		/// <summary>
		/// These command fields are read only through their getters here, and each is released by
		/// its matching destroy method.
		/// </summary>
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.ComponentModel.DisplayName("OKCommand")]
		[System.ComponentModel.Browsable(false)]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.ComponentModel.DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.ComponentModel.DisplayName("HelpCommand")]
		[System.ComponentModel.Browsable(false)]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		/// <summary>
		/// The order is: null the field, notify, then dispose. A binding that re-reads OKCommand
		/// during the notification gets null instead of a disposed command. A command that does not
		/// implement IDisposable is simply dropped.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKCommand = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			(oKCommand as IDisposable)?.Dispose();
			// Keeps this object reachable until the method ends.
			GC.KeepAlive(this);
		}

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand applyCommand = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			(applyCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			(cancelCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			(helpCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The finally blocks make base.Dispose run on both the disposing path and the finalizer
		/// path.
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
					base.Dispose(disposing);
				}
			}
		}
	}
}
