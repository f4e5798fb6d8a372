/*
 * Base for view models that front a native stretch manager. It owns a handle holding the native
 * pointer and a model observer handle, and it supplies the property-change and error-change events
 * used by binding. Subclasses build their bindable members and pass each member's teardown to
 * RegisterPropertyDestroyer. Dispose(true) runs those teardowns first, then disposes the observer
 * and finally the native handle. Each step sits in a finally, so a failure in an earlier step does
 * not skip the later releases.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using QuameFen;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel5 : IViewModelBase, IDisposable
	{
		/// <summary>
		/// The synchronized accessors lock on this instance, so concurrent subscribe and
		/// unsubscribe calls cannot lose a handler while the delegate chain is being combined.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Copying the field to a local means a handler removed on another thread between the
			// null check and the call cannot cause a null invocation.
			PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(value0, value1);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe IXformStretchManager* RawNativeModel
		{
			get
			{
				// Reads through the handle on every access, so callers get the pointer the
				// handle's block holds now rather than a cached copy.
				IXformStretchManager* result = this.m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Delegate equality compares target and method, so registering the same destroyer
			// again is ignored. Each destroyer therefore runs at most once, in the order it was
			// first registered.
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void ReleaseResources()
		{
			// Detaching the chain before invoking it means a second call finds null and does
			// nothing. If one destroyer throws, the later ones in the chain are skipped, but the
			// finally blocks in Dispose still release both handles.
			Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					try
					{
						this.m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(true) has already released everything, so finalization is suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly NativeStretchManagerHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly ModelObserverHandle9 m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		public unsafe NativeModelViewModel5(IXformStretchManager* nativeModel)
		{
			this.m_spNativeModel = new NativeStretchManagerHandle(nativeModel);
			this.m_spModelObserver = new ModelObserverHandle9();
		}
	}
}
