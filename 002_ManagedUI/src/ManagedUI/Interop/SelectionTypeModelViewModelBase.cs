/*
 * Base view model over a native editable selection type. It holds an EditableSelectionTypeHandle
 * and a SelectionTypeObserverHandle, forwards change and error notifications, and exposes the
 * native interface pointer through RawNativeModel. Dispose(true) runs Cleanup, which nulls
 * registered commands, invokes property destroyers and resets the native model, and then disposes
 * the observer handle followed by the model handle.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SelectionTypeModelViewModelBase
		: INotifyPropertyChanged
		, INotifyDataErrorInfo
		, IDisposable
	{
		#region INotifyPropertyChanged impl
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(sender, e);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#region INotifyDataErrorInfo impl
		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			ErrorsChanged?.Invoke(sender, e);
		}
		public virtual bool HasErrors { get; }
		public System.Collections.IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion
		#region NativeModel
		public unsafe global::IMeshRefineManager.IEditableSelectionType* RawNativeModel
		{
			get
			{
				// Reads the first slot of the EditableSelectionTypeHandle block; once Dispose has
				// freed that block the returned pointer is not to be used.
				var rawValue = m_spNativeModel.GetEditableSelectionType();
				global::System.GC.KeepAlive(this);
				return rawValue;
			}
		}
		#endregion

		#region Construction and Destruction
		protected readonly global::EditableSelectionTypeHandle m_spNativeModel;
		private readonly global::SelectionTypeObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		private void Cleanup()
		{
			// A single call with null runs all registered command setters in registration order.
			// Setting the field to null afterwards means a repeated Cleanup skips them.
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			foreach (var d in m_PropertyDestroyers)
			{
				var dargs = new object[] { null };
				// Every delegate here must accept exactly one argument that can be null, or
				// DynamicInvoke throws before the native reset.
				d.DynamicInvoke(dargs);
			}
			m_spNativeModel.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		/// <summary>
		/// Setters accumulate with +=, and none is removed until Cleanup invokes them and clears
		/// the field.
		/// </summary>
		protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
		{
			m_CommandDestroyer += setter;
			global::System.GC.KeepAlive(this);
		}
		#endregion
		#region Dispose
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// The nested finally blocks release the observer handle and then the model handle even
			// when Cleanup throws; the false path releases nothing.
			if (disposing)
			{
				try { Cleanup(); }
				finally { try { m_spModelObserverImpl.Dispose(); } finally { m_spNativeModel.Dispose(); } }
			}
		}
		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
		#endregion
	}
}
