/*
 * Binds four dialog buttons to a native trim-to-plane manager. The constructor passes the raw
 * pointer to NotifyingViewModelBase and builds one ActionCommand each for OK, Apply, Cancel and
 * Help, each calling the matching native method. Every command setter registers a callback with
 * the base that assigns back through the same property. When the base disposes, it calls those
 * callbacks with null, which sets each command to null, raises PropertyChanged and disposes the
 * old command where it is IDisposable.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
	public class DialogViewModel : NotifyingViewModelBase, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_ApplyCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		public unsafe DialogViewModel(IMeshTrimToPlaneManager* nativeModel) : base(nativeModel)
		{
			// The lambdas read RawNativeModel each time they run rather than capturing the
			// pointer, so they use whatever the base handle holds at execute time.
			OKCommand = new ActionCommand(() => RawNativeModel->OK());
			ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
			CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
			HelpCommand = new ActionCommand(() => RawNativeModel->Help());
		}

		/// <summary>
		/// Browsable(false) hides the command from property-grid browsers that honour
		/// ComponentModel attributes.
		/// </summary>
		[Browsable(false)]
		[DisplayName("OK")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			private set
			{
				// Only a non-null value registers a callback; the callback itself passes null, so
				// clearing never registers again.
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => OKCommand = newValue);
				}
				ICommand val = m_OKCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_OKCommand;
					// The field changes and PropertyChanged fires before the old command is
					// disposed, so listeners move to the new command first.
					m_OKCommand = value;
					RaisePropertyChanged("OKCommand");
					(val as IDisposable)?.Dispose();
				}
				// Keeps this instance reachable by the garbage collector until the setter ends.
				GC.KeepAlive(this);
			}
		}

		[DisplayName("Apply")]
		[Browsable(false)]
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
					RegisterCommandDestroyer(newValue => ApplyCommand = newValue);
				}
				ICommand val = m_ApplyCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_ApplyCommand;
					m_ApplyCommand = value;
					RaisePropertyChanged("ApplyCommand");
					(val as IDisposable)?.Dispose();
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
				return m_CancelCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newValue => CancelCommand = newValue);
				}
				ICommand val = m_CancelCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_CancelCommand;
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[Browsable(false)]
		[DisplayName("Help")]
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
					RegisterCommandDestroyer(newValue => HelpCommand = newValue);
				}
				ICommand val = m_HelpCommand;
				ICommand val2 = val;
				if (val != value)
				{
					val2 = m_HelpCommand;
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					(val as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void DisposeManaged()
		{
		}

		private void FinalizeManaged()
		{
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
