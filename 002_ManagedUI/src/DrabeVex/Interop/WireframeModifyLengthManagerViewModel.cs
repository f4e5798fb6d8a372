/*
 * Adds the length-modify options to the length dialog: a result mode stored as a native integer, a
 * breaking flag and a distance exposed as editable child view models over native fields, and a
 * command that selects the mode by name. The children and the command register null-setters with
 * the base class. The base calls those setters at teardown, so each is disposed before the native
 * handle is reset.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.Interop
{
	public partial class WireframeModifyLengthManagerViewModel : CommandDialogViewModel
	{
		/// <summary>
		/// Numbering follows the native integer: 0 maps to Lengthen, 1 to Shorten.
		/// </summary>
		public enum ResultMethod
		{
			Lengthen = 0,
			Shorten = 1
		}

		private bool m_IsDisposed = false;

		private ICommand m_EnumCreateResultByCommand;

		private ManagedUI.Interop.EditableBoolViewModel m_IsBreaking;

		private ManagedUI.Interop.EditableDoubleViewModel m_Distance;

		/// <summary>
		/// The children get addresses of fields inside the nativeModel object passed here, not
		/// pointers fetched later through RawNativeModel.
		/// </summary>
		public unsafe WireframeModifyLengthManagerViewModel(IWireframeModifyLengthManager* nativeModel) : base(nativeModel)
		{
			EnumCreateResultByCommand = new QuameFen.MVVM.RelayParameterizedCommand(OnEnumCreateResultByCommand);
			IsBreaking = new ManagedUI.Interop.EditableBoolViewModel(&nativeModel->IsBreaking);
			Distance = new ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Distance);
		}

		public unsafe ResultMethod CreateResultBy
		{
			get
			{
				// Cast without a range check: a native 1 reads as Shorten, and a native 2 comes
				// back as an unnamed ResultMethod value.
				return (ResultMethod)RawNativeModel->CreateResultBy;
			}
			set
			{
				RawNativeModel->CreateResultBy = (int)value;
				RaisePropertyChanged("CreateResultBy");
			}
		}

		[DisplayName("EnumCreateResultBy")]
		public ICommand EnumCreateResultByCommand
		{
			get
			{
				return m_EnumCreateResultByCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate (ICommand command)
					{
						EnumCreateResultByCommand = command;
					});
				}
				ICommand current = m_EnumCreateResultByCommand;
				if (current != value)
				{
					ICommand previous = current;
					m_EnumCreateResultByCommand = value;
					RaisePropertyChanged("EnumCreateResultByCommand");
					IDisposable disposable = previous as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableBoolViewModel IsBreaking
		{
			get
			{
				return m_IsBreaking;
			}
			// RegisterBoolPropertyDestroyer lets teardown set this to null; the null-conditional
			// Dispose covers the first assignment, when no previous child exists.
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(delegate (ManagedUI.Interop.EditableBoolViewModel viewModel)
					{
						IsBreaking = viewModel;
					});
				}
				ManagedUI.Interop.EditableBoolViewModel current = m_IsBreaking;
				if (current != value)
				{
					ManagedUI.Interop.EditableBoolViewModel previous = current;
					m_IsBreaking = value;
					RaisePropertyChanged("IsBreaking");
					previous?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ManagedUI.Interop.EditableDoubleViewModel Distance
		{
			get
			{
				return m_Distance;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(delegate (ManagedUI.Interop.EditableDoubleViewModel viewModel)
					{
						Distance = viewModel;
					});
				}
				ManagedUI.Interop.EditableDoubleViewModel current = m_Distance;
				if (current != value)
				{
					ManagedUI.Interop.EditableDoubleViewModel previous = current;
					m_Distance = value;
					RaisePropertyChanged("Distance");
					previous?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// value carries an enum name: "Shorten" parses to 1, which CreateResultBy writes to the
		/// native field before raising its change. Enum.Parse also accepts "1" and throws
		/// ArgumentException on an unknown name.
		/// </summary>
		private void OnEnumCreateResultByCommand(string value)
		{
			CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
			GC.KeepAlive(this);
		}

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
	}
}
