/*
 * Binds OK, Apply, Cancel and Help for a length-modify dialog as ICommand properties, and each
 * command calls the matching method on RawNativeModel when it runs. Each non-null assignment hands
 * a setter to the base class. Base teardown later calls those setters with null, which clears each
 * field, raises PropertyChanged and disposes the old command. Dispose adds no work of its own and
 * forwards its flag to the base.
 */
using ManagedUI.Interop;
using QuameFen.MVVM;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.Interop
{
	public class CommandDialogViewModel : NativeViewModelBase2, IDisposable
	{

		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		/// <summary>
		/// The lambdas read RawNativeModel each time a command runs instead of capturing
		/// nativeModel, so execution goes through the base class's model handle.
		/// </summary>
		public unsafe CommandDialogViewModel(IWireframeModifyLengthManager* nativeModel) : base(nativeModel)
		{
			OKCommand = new ActionCommand(() => RawNativeModel->OK());
			ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
			CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
			HelpCommand = new ActionCommand(() => RawNativeModel->Help());
		}

		[Browsable(false)]
		[DisplayName("OK")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			// Teardown traced: the registered delegate calls this setter with null. That skips
			// registration, finds the old command in the field, stores null, raises
			// PropertyChanged and disposes the old command. If the delegate was registered twice,
			// the second null call finds the field already null and changes nothing.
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
					// The old command is disposed only after listeners hear about the new value,
					// and only when it implements IDisposable.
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
