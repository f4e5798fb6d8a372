using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
	/// <summary>
	/// A value of the native manager that a panel edits: Value reads and writes the manager's
	/// field in place. The manager owns the field, so Dispose only lets go of it.
	/// </summary>
	public unsafe class EditableFieldViewModel<T> : INotifyPropertyChanged, IDisposable where T : unmanaged
	{
		private T* m_pValue;

		public EditableFieldViewModel(T* value)
		{
			m_pValue = value;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public T Value
		{
			get => *m_pValue;
			set
			{
				*m_pValue = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
			}
		}

		public void Dispose()
		{
			m_pValue = null;
		}
	}

	public unsafe class EditableDoubleViewModel : EditableFieldViewModel<double>
	{
		public EditableDoubleViewModel(double* value) : base(value) { }
	}

	public unsafe class EditableBoolViewModel : EditableFieldViewModel<bool>
	{
		public EditableBoolViewModel(bool* value) : base(value) { }
	}

	public unsafe class EditableIntViewModel : EditableFieldViewModel<int>
	{
		public EditableIntViewModel(int* value) : base(value) { }
	}

	/// <summary>The color is the host's color index.</summary>
	public unsafe class EditableColorViewModel : EditableFieldViewModel<int>
	{
		public EditableColorViewModel(int* value) : base(value) { }
	}
}
