// Stand-in for the host's MCCoreBase libraries: the plane selection and references and the color
// references that the Xform project, Xform translate-to-plane and facet selection dialogs hold.
// The parts create and dispose them and call nothing else.
using System;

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
	public class ColorReferenceViewModelCollection : IDisposable
	{
		public void Dispose()
		{
		}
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
	public class ColorReferenceViewModelCollection : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
