/*
 * Base for view models over a length-modify native manager, built like the vector base. It holds a
 * model handle and an observer handle, relays PropertyChanged and ErrorsChanged, and keeps
 * registries of setters that derived classes fill for their commands and their bool and double
 * child view models. At Dispose(true) those setters receive null, the model handle is reset, and
 * the observer and model handles are disposed, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{

		#region PropertyChanged

		public virtual event PropertyChangedEventHandler PropertyChanged;

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			var propertyChangedEventHandler = PropertyChanged;
			if (propertyChangedEventHandler != null)
				propertyChangedEventHandler(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region ErrorsChanged

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			var errorsChangedEventHandler = ErrorsChanged;
			if (errorsChangedEventHandler != null)
				errorsChangedEventHandler(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}


		#endregion

		/// <summary>
		/// Reached through RawNativeModel, whose GetModel call supplies the pointer the length
		/// dialog's commands and CreateResultBy use.
		/// </summary>
		protected readonly WireframeModifyLengthModelHandle m_spNativeModel;
		private readonly WireframeModifyLengthObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed = false;

		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		public unsafe NativeViewModelBase2(global::IWireframeModifyLengthManager* nativeModel)
		{
			m_spNativeModel = new WireframeModifyLengthModelHandle(nativeModel);
			m_spModelObserverImpl = new WireframeModifyLengthObserverHandle();
			m_PropertyDestroyers = new List<Delegate>();
		}

		/// <summary>
		/// Always false, and GetErrors always returns an empty sequence, so bound views get no
		/// validation errors from this object.
		/// </summary>
		public bool HasErrors
		{
			get
			{
				return false;
			}
		}

		public System.Collections.IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}

		private void ReleaseResources()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			// Each bool or double setter receives null, so the derived property clears its field,
			// raises PropertyChanged and disposes its child before the model handle is reset
			// below.
			foreach (Delegate setter in m_PropertyDestroyers)
				setter.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public unsafe global::IWireframeModifyLengthManager* RawNativeModel
		{
			get
			{
				// GC.KeepAlive after the read keeps this instance reachable until the pointer has
				// been taken from the handle.
				global::IWireframeModifyLengthManager* result = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Bool and double setters share one list, so release visits them in registration order
		/// regardless of type.
		/// </summary>
		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
