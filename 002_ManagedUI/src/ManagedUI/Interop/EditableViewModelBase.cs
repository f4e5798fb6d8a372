using System;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The base of the smooth hole edges result method editor: the first commit does not hold it,
	/// so only the dispose that the editor calls.
	/// </summary>
	public abstract class EditableViewModelBase : IDisposable
	{
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
