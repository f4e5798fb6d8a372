/*
 * Keeps the four dialog commands (OK, Apply, Cancel, Help) as change-notifying properties on top
 * of ProjectViewModelBase. All four properties work the same way. The getter returns the stored
 * field. The private setter registers a callback with RegisterCommandDestroyer that reassigns the
 * property, then stores the new command, raises the change notification and disposes the command
 * it replaced. Dispose only forwards to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace DrabeVex.Interop
{
	public class DialogCommands : ProjectViewModelBase, IDisposable
	{
		/// <summary>
		/// Each backing field is written only through its private setter, which disposes the
		/// command it replaces.
		/// </summary>
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		[DisplayName("OK")]
		[Browsable(false)]
		public ICommand OKCommand
		{
			get
			{
				// The field is copied to a local before GC.KeepAlive, so the object stays
				// reachable until the read is done; a null field is returned as null.
				ICommand m_OKCommand = this.m_OKCommand;
				GC.KeepAlive(this);
				return (m_OKCommand != (object)null) ? m_OKCommand : null;
			}
			private set
			{
				// Only a non-null value registers a callback, even when it equals the current
				// command; the callback passes its argument back through this setter.
				if (value != (object)null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						OKCommand = command;
					});
				}
				ICommand m_OKCommand = this.m_OKCommand;
				// Assigning the current command again does nothing more. Replacing A with B stores
				// B, raises "OKCommand", then disposes A if it is IDisposable, so listeners see B
				// before A is disposed.
				if (m_OKCommand != value)
				{
					this.m_OKCommand = value;
					RaisePropertyChanged("OKCommand");
					(m_OKCommand as IDisposable)?.Dispose();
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
				ICommand m_ApplyCommand = this.m_ApplyCommand;
				GC.KeepAlive(this);
				return (m_ApplyCommand != (object)null) ? m_ApplyCommand : null;
			}
			private set
			{
				if (value != (object)null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						ApplyCommand = command;
					});
				}
				ICommand m_ApplyCommand = this.m_ApplyCommand;
				if (m_ApplyCommand != value)
				{
					this.m_ApplyCommand = value;
					RaisePropertyChanged("ApplyCommand");
					(m_ApplyCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("Cancel")]
		[Browsable(false)]
		public ICommand CancelCommand
		{
			get
			{
				ICommand m_CancelCommand = this.m_CancelCommand;
				GC.KeepAlive(this);
				if (m_CancelCommand != (object)null)
				{
					return m_CancelCommand;
				}
				return null;
			}
			private set
			{
				if (value != (object)null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						CancelCommand = command;
					});
				}
				ICommand m_CancelCommand = this.m_CancelCommand;
				if (m_CancelCommand != value)
				{
					this.m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					(m_CancelCommand as IDisposable)?.Dispose();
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
				ICommand m_HelpCommand = this.m_HelpCommand;
				GC.KeepAlive(this);
				if (m_HelpCommand != (object)null)
				{
					return m_HelpCommand;
				}
				return null;
			}
			private set
			{
				if (value != (object)null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						HelpCommand = command;
					});
				}
				ICommand m_HelpCommand = this.m_HelpCommand;
				if (m_HelpCommand != value)
				{
					this.m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					(m_HelpCommand as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches pass the disposing flag unchanged to base.Dispose from inside a
			// finally block.
			if (disposing)
			{
				try
				{ }
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{ }
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
