// Stand-in for the host's MCCoreBase.Interop library: the plane selection the Xform project and
// translate-to-plane dialogs hold.
using System;

namespace MCCoreBase.Interop.Planes
{
	public class PlaneSelectionViewModel : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
