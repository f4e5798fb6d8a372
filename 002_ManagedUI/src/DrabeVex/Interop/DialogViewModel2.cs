/*
 * Exposes four dialog button commands, OK, Apply, Cancel and Help, each forwarding to the matching
 * call on the native model reached through RawNativeModel. Each command setter registers itself
 * with the base class as a destroyer. Base cleanup later assigns null through that destroyer,
 * which raises PropertyChanged and disposes the old command. Disposal adds nothing here and passes
 * straight to the base.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
	public class DialogViewModel2 : ManagedUI.Interop.ObservableModel, IDisposable
	{
		private ICommand m_OKCommand;
		[DisplayName("OK"), Browsable(false)]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			private set
			{
				var old = m_OKCommand;
				// Registration comes before the change check and only for non-null values. The
				// null written during cleanup therefore never registers again. A repeated
				// registration only makes cleanup set null twice, and the second time old already
				// equals value, so nothing changes.
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => OKCommand = v));
				if (old != value)
				{
					m_OKCommand = value;
					RaisePropertyChanged("OKCommand");
					// The old command is disposed only after PropertyChanged has announced the new
					// one, and only if it implements IDisposable.
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_ApplyCommand;
		[DisplayName("Apply"), Browsable(false)]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
			private set
			{
				var old = m_ApplyCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => ApplyCommand = v));
				if (old != value)
				{
					m_ApplyCommand = value;
					RaisePropertyChanged("ApplyCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_CancelCommand;
		[DisplayName("Cancel"), Browsable(false)]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			private set
			{
				var old = m_CancelCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => CancelCommand = v));
				if (old != value)
				{
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		private ICommand m_HelpCommand;
		[DisplayName("Help"), Browsable(false)]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			private set
			{
				var old = m_HelpCommand;
				if (value != null)
					RegisterCommandDestroyer(new Action<ICommand>(v => HelpCommand = v));
				if (old != value)
				{
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					var disposable = old as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe DialogViewModel2(IWireframeBreakManyPiecesManager* nativeModel) : base(nativeModel)
		{
			// Each lambda reads RawNativeModel when the command runs, not at construction, so it
			// uses whatever pointer the model handle returns at that moment.
			OKCommand = new ActionCommand(() => RawNativeModel->OK());
			ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
			CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
			HelpCommand = new ActionCommand(() => RawNativeModel->Help());
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches forward to the base with the same flag; the empty try blocks add no
			// work of their own.
			if (disposing)
			{
				try
				{
				}
				finally { base.Dispose(true); }
			}
			else
			{
				try
				{
				}
				finally { base.Dispose(false); }
			}
		}
	}
}
