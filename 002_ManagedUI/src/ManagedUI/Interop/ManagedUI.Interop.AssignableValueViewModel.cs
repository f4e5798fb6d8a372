/*
 * Adds an AssignValue command to ValueViewModelBase and a private way to set the SmoothingMethod
 * value from its name. The Value override is an auto-property with its own storage, so all reads
 * and writes through Value bypass the base class field, and setting it raises no PropertyChanged.
 */
namespace ManagedUI.Interop {
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.ComponentModel;
	using global::System.Windows.Input;
	using global::DrabeVex.Interop;

	public class AssignableValueViewModel : ValueViewModelBase {
		private ICommand m_AssignValueCommand;

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => AssignValueCommand = v);
				}
				ICommand previousCommand = m_AssignValueCommand;
				if (previousCommand != value)
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					if (previousCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public override MeshSmoothAreaManagerViewModel.SmoothingMethod Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here: "MinimizeArea" gives 2, a numeric string such as
			// "1" gives MinimizeCurvature, an unknown name throws ArgumentException and null
			// throws ArgumentNullException.
			Value = (MeshSmoothAreaManagerViewModel.SmoothingMethod)Enum.Parse(typeof(MeshSmoothAreaManagerViewModel.SmoothingMethod), value);
			GC.KeepAlive(this);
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
