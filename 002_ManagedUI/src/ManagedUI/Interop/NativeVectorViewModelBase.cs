/*
 * Base for view models over a vector-modify native manager. It holds a handle to the manager and
 * an observer handle, relays PropertyChanged and ErrorsChanged, and collects setters from derived
 * classes so it can null out their commands and child view models. Dispose(true) runs that
 * teardown and resets the model handle, then disposes the observer handle and finally the model
 * handle. It reports no validation errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DrabeVex.Interop;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeVectorViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region PropertyChanged

		public virtual event PropertyChangedEventHandler PropertyChanged;

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The local copy means that a handler removed on another thread between the null check
			// and the call cannot cause a null invocation.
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

		protected readonly global::NativeModelPointer m_spNativeModel;
		private readonly global::NativeModelObserverPointer m_spModelObserverImpl;
		private bool m_IsDisposed = false;

		/// <summary>
		/// Multicast: each RegisterCommandDestroyer call appends one setter, and one invocation
		/// with null runs them all in registration order.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Untyped so it can hold Action&lt;T&gt; setters of different T, which is why release
		/// calls them through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		public unsafe NativeVectorViewModelBase(global::IWireframeModifyVectorManager* nativeModel)
		{
			m_spNativeModel = new global::NativeModelPointer(nativeModel);
			m_spModelObserverImpl = new global::NativeModelObserverPointer();
			m_PropertyDestroyers = new List<Delegate>();
		}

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

		/// <summary>
		/// Commands and child view models are nulled and disposed while the native model is still
		/// held; only after that is the model handle reset. DynamicInvoke with a one-element null
		/// array passes null as each setter's single argument.
		/// </summary>
		private void ReleaseResources()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (var setter in m_PropertyDestroyers)
				setter.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public unsafe global::IWireframeModifyVectorManager* RawNativeModel
		{
			get
			{
				global::IWireframeModifyVectorManager* result = m_spNativeModel.GetNative();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterLineDirectionDestroyer(Action<WireframeModifyVectorManagerViewModel.EditableLineDirectionMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The nested finally blocks dispose both handles even if an earlier step throws;
		/// Dispose(false) does nothing at this level.
		/// </summary>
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
