using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ManagedUI.Interop
{
	/// <summary>Content that a dialog shows modally over itself, such as its facet selection.</summary>
	public abstract class ModalContentBaseViewModel : IDisposable
	{
		public abstract INotifyPropertyChanged Content { get; }

		protected virtual void Dispose(bool isExplicitCall)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>The modal contents a dialog has open, the topmost last. It owns them: Dispose disposes each.</summary>
	public class ModalContentBaseViewModelStack : ObservableCollection<ModalContentBaseViewModel>, IDisposable
	{
		public void Dispose()
		{
			foreach (ModalContentBaseViewModel content in this)
			{
				content.Dispose();
			}
			Clear();
		}
	}
}
