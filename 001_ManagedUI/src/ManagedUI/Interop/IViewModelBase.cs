using System.ComponentModel;

namespace ManagedUI.Interop
{
	/// <summary>What every dialog view model is to the host: a notifying object it can bind to.</summary>
	public interface IViewModelBase : INotifyPropertyChanged
	{
	}
}
