// Stand-in for the host's MCCoreBase libraries: the plane selection and references and the color
// references that the Xform project, Xform translate-to-plane and facet selection dialogs hold.
// The parts create and dispose them; the facet selection also reads and sets the color
// references' check marks.
using System;
using System.Collections.ObjectModel;

namespace MCCoreBase.Interop.Planes
{
	public class PlaneSelectionViewModel : IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class PlaneReferenceViewModelCollection : IDisposable
	{
		public void Dispose()
		{
		}
	}
}

namespace MCCoreBase.Interop.Color
{
	/// <summary>The facet selection's color masks: each reference is checked or not.</summary>
	public class ColorReferenceViewModelCollection : ObservableCollection<ColorReferenceViewModel>, IDisposable
	{
		public void Dispose()
		{
			Clear();
		}
	}

	public class ColorReferenceViewModel
	{
		public bool IsChecked { get; set; }
	}
}

namespace MCCoreBase.ViewModels.Planes
{
	public class PlaneSelectionViewModel : IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class PlaneReferenceViewModelCollection : IDisposable
	{
		public void Dispose()
		{
		}
	}
}

namespace MCCoreBase.ViewModels.Color
{
	/// <summary>The facet selection's color masks: each reference is checked or not.</summary>
	public class ColorReferenceViewModelCollection : ObservableCollection<ColorReferenceViewModel>, IDisposable
	{
		public void Dispose()
		{
			Clear();
		}
	}

	public class ColorReferenceViewModel
	{
		public bool IsChecked { get; set; }
	}
}
