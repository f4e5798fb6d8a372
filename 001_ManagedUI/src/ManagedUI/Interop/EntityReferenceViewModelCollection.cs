using System;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
	/// <summary>The entities a dialog has selected, by name, as its panel lists them.</summary>
	public class EntityReferenceViewModelCollection : ObservableCollection<string>, IDisposable
	{
		public void Dispose()
		{
			Clear();
		}
	}
}
