/*
 * Exposes four commands, OK, Apply, Cancel and Help, each calling the same-named method on the
 * native mesh decimation manager held by the base class. The constructor builds each command and
 * registers a matching destroyer with the base. When the base is disposed it runs those destroyers
 * in registration order. Each destroyer clears its field, raises PropertyChanged so bindings drop
 * the command, and then disposes the old command if it is disposable. The Dispose override only
 * sets a local flag and leaves all release work to the base.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeInterop;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using DrabeVex.ViewModels;
using MCCoreBase.ViewModels;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
	unsafe public class DialogViewModel : ViewModelBase, IDisposable
	{
		/// <summary>
		/// true, если объект удален.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		/// <summary>
		/// Each lambda reads RawNativeModel when the command executes, not here, so every call goes
		/// through the base's handle. Registering each destroyer right after its command is created
		/// makes destroy order match creation order.
		/// </summary>
		public DialogViewModel(IMeshDecimationManager* nativeModel) : base(nativeModel)
		{
			m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
			RegisterPropertyDestroyer(DestroyOKCommandProperty);
			m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
			RegisterPropertyDestroyer(DestroyApplyCommandProperty);
			m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
			RegisterPropertyDestroyer(DestroyCancelCommandProperty);
			m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
			RegisterPropertyDestroyer(DestroyHelpCommandProperty);
		}

		[Browsable(false)]
		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;

		private void DestroyOKCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			// Capturing the command before nulling the field means listeners reacting to the
			// notice read null, not an object that is about to be disposed.
			ICommand oKCommand = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			(oKCommand as IDisposable)?.Dispose();
		}

		[DisplayName("ApplyCommand")]
		[Browsable(false)]
		public ICommand ApplyCommand => m_ApplyCommand;

		private void DestroyApplyCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand applyCommand = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			(applyCommand as IDisposable)?.Dispose();
		}

		[Browsable(false)]
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;

		private void DestroyCancelCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			(cancelCommand as IDisposable)?.Dispose();
		}

		[DisplayName("HelpCommand")]
		[Browsable(false)]
		public ICommand HelpCommand => m_HelpCommand;

		private void DestroyHelpCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			(helpCommand as IDisposable)?.Dispose();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
