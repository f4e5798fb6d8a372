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

namespace ManagedUI.Interop
{
	/// <summary>
	/// A text of the native manager that a panel shows or edits, held in the manager's fixed
	/// buffer: the text ends at the first zero, and a longer text is cut to fit.
	/// </summary>
	public unsafe class EditableStringViewModel : INotifyPropertyChanged, IDisposable
	{
		private char* m_pBuffer;
		private readonly int m_Capacity;

		public EditableStringViewModel(char* buffer, int capacity)
		{
			m_pBuffer = buffer;
			m_Capacity = capacity;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string Value
		{
			get => new string(m_pBuffer);
			set
			{
				ReadOnlySpan<char> text = (value ?? string.Empty).AsSpan();
				text = text.Slice(0, Math.Min(text.Length, m_Capacity - 1));
				text.CopyTo(new Span<char>(m_pBuffer, m_Capacity));
				m_pBuffer[text.Length] = '\0';
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
			}
		}

		public void Dispose()
		{
			m_pBuffer = null;
		}
	}
}
