/*
 * Provides property-change and error-notification support for view models over a native
 * IXformDistributeManager, reached through an XformDistributeManagerHandle. Subclasses register
 * teardown setters. Command setters are combined into one multicast delegate, while bool, double,
 * int, distribution-method and chaining-method editors go into a shared list. Dispose(true) calls
 * every setter with null and releases the native manager. It then disposes the observer handle and
 * the manager handle, in that order. No errors are reported.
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
	public partial class XformDistributeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly global::XformDistributeManagerHandle m_spNativeModel;

		private readonly global::XformDistributeObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Holds typed Action&lt;T&gt; setters as plain Delegate; Dispose runs them in registration
		/// order.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		public bool HasErrors
		{
			get
			{
				return false;
			}
		}

		public global::System.Collections.IEnumerable GetErrors(string propertyName)
		{
			return global::System.Array.Empty<object>();
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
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
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(value0, value1);
			}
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
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Reads the manager pointer from the handle on each call. GC.KeepAlive keeps this object,
		/// and with it the handle, reachable until the pointer has been read.
		/// </summary>
		public unsafe global::IXformDistributeManager* RawNativeModel
		{
			get
			{
				global::IXformDistributeManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// The five Register…PropertyDestroyer-style methods differ only in the parameter type they
		/// accept. That type is checked at compile time, so each setter matches its editor type
		/// before it is stored untyped.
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

		protected void RegisterDistributionMethodDestroyer(Action<DrabeVex.Interop.XformDistributeManagerViewModel.EditableDistributionMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterChainingMethodDestroyer(Action<DrabeVex.Interop.XformDistributeManagerViewModel.EditableChainingMethodViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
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
					// A local copy is invoked and then the field is cleared, so repeated
					// Dispose(true) calls run the command setters only once. The property list is
					// not cleared and runs again on each call.
					Action<ICommand> commandDestroyer = m_CommandDestroyer;
					if (commandDestroyer != null)
					{
						commandDestroyer(null);
						m_CommandDestroyer = null;
					}
					foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
					{
						// DynamicInvoke wraps a throwing setter's exception in
						// TargetInvocationException. The later steps in this try are then skipped,
						// but the finally still disposes both handles.
						propertyDestroyer.DynamicInvoke(new object[] { null });
					}
					// Releases the native manager via Module1. The pointer block itself is freed
					// only when m_spNativeModel is disposed below.
					m_spNativeModel.reset();
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					try
					{
						// The observer handle is disposed first; the inner finally frees the
						// manager handle even if this throws.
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
			// SuppressFinalize follows a completed disposal; this class's Dispose(false) has
			// nothing to do.
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
