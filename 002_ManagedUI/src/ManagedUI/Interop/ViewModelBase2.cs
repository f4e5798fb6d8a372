/*
 * A base view model that ties property-change and error notification to one native
 * IWireframeTrimToPointManager. The constructor wraps the pointer in a
 * NativeWireframeTrimToPointHandle and creates a ModelObserverHandle3. RawNativeModel reads the
 * manager back out of the handle on each access. Subclasses register setter callbacks, and
 * Dispose(true) calls them with null, releases the native manager, then frees the observer and
 * handle blocks. INotifyDataErrorInfo is implemented with a fixed no-error answer.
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
	public partial class ViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly global::NativeWireframeTrimToPointHandle m_spNativeModel;

		private readonly global::ModelObserverHandle3 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// A multicast delegate built by RegisterCommandDestroyer; one call with null reaches every
		/// registered command setter.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Stored as Delegate so that setters of different Action&lt;T&gt; types can share one
		/// list; Dispose calls them through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		public unsafe ViewModelBase2(global::IWireframeTrimToPointManager* nativeModel)
		{
			m_spNativeModel = new global::NativeWireframeTrimToPointHandle(nativeModel);
			m_spModelObserverImpl = new global::ModelObserverHandle3();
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

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while combining.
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
			// Copied to a local so that a handler removed on another thread between the null check
			// and the call cannot leave a null delegate to invoke.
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

		public unsafe global::IWireframeTrimToPointManager* RawNativeModel
		{
			get
			{
				global::IWireframeTrimToPointManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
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
					// Invoked once with null, so each registered setter clears its property. The
					// field is then nulled so a second Dispose skips this step.
					Action<ICommand> commandDestroyer = m_CommandDestroyer;
					if (commandDestroyer != null)
					{
						commandDestroyer(null);
						m_CommandDestroyer = null;
					}
					foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
					{
						// A setter that throws surfaces here wrapped in TargetInvocationException.
						// The remaining steps of this block are then skipped, but the finally
						// still runs.
						propertyDestroyer.DynamicInvoke(new object[] { null });
					}
					// Releases the native manager while the handle's own block stays allocated
					// until its Dispose below.
					m_spNativeModel.reset();
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// A nested finally frees the native handle block even if disposing the
					// observer handle throws.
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
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
