/*
 * Base view model that ties a native trim-to-plane manager pointer to property-change notification
 * and to an ordered teardown. The constructor wraps the pointer in a NativeTrimToPlaneModelHandle
 * and creates an observer handle; RawNativeModel reads the pointer back from the handle on each
 * access. Derived setters register callbacks through the Register* methods. Dispose(true) invokes
 * each callback with null, resets the model handle, then disposes the observer and model handles.
 */
using ManagedUI.Interop;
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
	public partial class NotifyingViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly NativeTrimToPlaneModelHandle m_spNativeModel;

		private readonly NativeModelObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// A multicast delegate: each RegisterCommandDestroyer call combines another setter, so one
		/// call with null clears every registered command.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Stores setters of different view-model types as Delegate, which is why teardown calls
		/// them through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		public unsafe NotifyingViewModelBase(IMeshTrimToPlaneManager* nativeModel)
		{
			m_spNativeModel = new NativeTrimToPlaneModelHandle(nativeModel);
			m_spModelObserverImpl = new NativeModelObserverHandle();
			m_PropertyDestroyers = new List<Delegate>();
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler during the combine step.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			m_PropertyChanged?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			m_ErrorsChanged?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Validation is not reported: HasErrors is always false, and GetErrors returns an empty
		/// sequence for any property name.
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

		public unsafe IMeshTrimToPlaneManager* RawNativeModel
		{
			get
			{
				// Reads through the handle on every access; no copy of the pointer is cached in
				// this class.
				IMeshTrimToPlaneManager* result = m_spNativeModel.GetModelPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		private void DisposeManaged()
		{
			// Commands are cleared first, then the editable properties in registration order, and
			// only then is the model handle reset, so setters and Dispose calls triggered by
			// clearing run before that reset.
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// A single null argument fits each stored Action<T>, whatever its T.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void FinalizeManaged()
		{
		}

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterSelectMethodPropertyDestroyer(Action<DrabeVex.Interop.MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterEntityReferencesPropertyDestroyer(Action<EntityReferenceViewModelCollection> setter)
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
			// Nested finally blocks dispose the observer handle, then the model handle, even if
			// clearing throws; a false flag releases nothing here.
			if (disposing)
			{
				try
				{
					DisposeManaged();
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
