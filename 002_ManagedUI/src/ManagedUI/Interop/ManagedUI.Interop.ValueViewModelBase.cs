/*
 * Abstract layer between NativeViewModelBase7 and AssignableValueViewModel that adds an EnterKey
 * command, a virtual SmoothingMethod Value backed by one field, and five boolean flags. Among
 * these, only EnterKeyCommand's setter raises PropertyChanged, using the register, store, notify,
 * dispose-old order. Dispose adds nothing and forwards both paths.
 */
namespace ManagedUI.Interop {
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.Windows.Input;
	using global::System.ComponentModel;
	using global::DrabeVex.Interop;

	public abstract class ValueViewModelBase : NativeViewModelBase7, IDisposable {
		private ICommand m_EnterKeyCommand;

		private MeshSmoothAreaManagerViewModel.SmoothingMethod m_Value;

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			private set
			{
				if (value != null)
				{
					// Each non-null assignment adds this setter to NativeViewModelBase7's combined
					// command destroyer, so teardown calls it with null and the old command is
					// disposed below.
					RegisterCommandDestroyer(v => EnterKeyCommand = v);
				}
				ICommand previousCommand = m_EnterKeyCommand;
				if (previousCommand != value)
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					if (previousCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public virtual MeshSmoothAreaManagerViewModel.SmoothingMethod Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		/// <summary>
		/// MarshalAs(U1) only fixes the bool as one byte where these accessors cross into native
		/// code; in managed code they are plain auto-properties with no change notice.
		/// </summary>
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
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
