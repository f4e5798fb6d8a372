using System;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The base of the smooth hole edges result method editor: it holds only the dispose that the
	/// editor calls.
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
