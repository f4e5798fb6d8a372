/*
 * Gives a vector-modify dialog the same four bindable commands, OK, Apply, Cancel and Help, each
 * invoking the same-named method on the vector manager's RawNativeModel. Non-null commands
 * register a setter with NativeVectorViewModelBase through RegisterCommandDestroyer. When the base
 * releases resources it calls those setters with null, clearing and disposing each command before
 * its model handle is reset. Dispose just forwards its flag to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
	public class VectorCommandDialogViewModel : NativeVectorViewModelBase, IDisposable
	{

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		/// <summary>
		/// nativeModel goes to the base, which wraps it in a handle; the commands later fetch the
		/// pointer through that handle rather than holding this argument.
		/// </summary>
		public unsafe VectorCommandDialogViewModel(IWireframeModifyVectorManager* nativeModel) : base(nativeModel)
		{
			OKCommand = new ActionCommand(() => RawNativeModel->OK());
			ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
			CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
			HelpCommand = new ActionCommand(() => RawNativeModel->Help());
		}

		[DisplayName("OK")]
		[Browsable(false)]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			// RegisterCommandDestroyer appends to a multicast delegate, so each non-null
			// assignment adds another entry. At teardown the first null call clears and disposes
			// the command, and later calls see an unchanged null and return.
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						OKCommand = command;
					});
				}
				ICommand current = m_OKCommand;
				if (current != value)
				{
					ICommand previous = current;
					m_OKCommand = value;
					RaisePropertyChanged("OKCommand");
					// Dispose runs after RaisePropertyChanged, so a listener reacting to the
					// change can still reach the old command before it is disposed.
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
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
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						ApplyCommand = command;
					});
				}
				ICommand current = m_ApplyCommand;
				if (current != value)
				{
					ICommand previous = current;
					m_ApplyCommand = value;
					RaisePropertyChanged("ApplyCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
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
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						CancelCommand = command;
					});
				}
				ICommand current = m_CancelCommand;
				if (current != value)
				{
					ICommand previous = current;
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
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
				if (value != null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						HelpCommand = command;
					});
				}
				ICommand current = m_HelpCommand;
				if (current != value)
				{
					ICommand previous = current;
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// No release work is done here: both branches pass the flag unchanged to
		/// NativeVectorViewModelBase, whose disposing path nulls these commands.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
