using System;
using System.ComponentModel;
using DrabeVex.ViewModels;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The base of the fill holes dialog's editable projection type, which the part names and no
	/// file holds: only what EditableProjectionValue uses of it.
	/// </summary>
	public abstract class ProjectionValueViewModel : INotifyPropertyChanged, IDisposable
	{
		protected bool m_InPropertyDestroyer;

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		public virtual MeshFillHolesManagerViewModel.ProjectionType Value { get; set; }

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The base of the fill holes dialog's editable calculation type, which the part names and no
	/// file holds: only what EditableCalculationTypeViewModel uses of it.
	/// </summary>
	public abstract class AssignableCalculationValueViewModel : IDisposable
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
