/*
 * Ties a bindable managed view model to a native IXformRectangularArrayManager. It owns a handle
 * to the model and an observer handle, implements the PropertyChanged and ErrorsChanged events,
 * and keeps a multicast list of property destroyers. Derived constructors register one destroyer
 * per exposed member. Dispose(true) runs that list once, then disposes the observer handle and
 * finally the model handle, using nested finally blocks so each step runs even if the one before
 * it throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
public partial class NativeViewModelBase4 : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly global::ArrayManagerHandle m_spNativeModel;

	protected unsafe global::IObservableModelProxy* m_pModelProxy;

	protected bool m_InPropertyDestroyer;

	private readonly global::NativeBufferHandle m_spModelObserver;

	private bool m_IsDisposed;

	private global::System.Action m_PropertyDestroyer;

	public unsafe NativeViewModelBase4(global::IXformRectangularArrayManager* nativeModel)
	{
		m_spNativeModel = new global::ArrayManagerHandle(nativeModel);
		m_spModelObserver = new global::NativeBufferHandle();
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized makes add and remove lock on the instance, so concurrent subscriptions
		// cannot lose a handler when the Delegate.Combine and the assignment interleave.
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

	[BrowsableAttribute(false)]
	public unsafe global::IXformRectangularArrayManager* RawNativeModel
	{
		get
		{
			// The pointer is fetched from the handle on every call rather than cached.
			// GC.KeepAlive keeps this instance, and so the handle field, alive until the pointer
			// has been read.
			global::IXformRectangularArrayManager* nativeModel = m_spNativeModel.GetManager();
			GC.KeepAlive(this);
			return nativeModel;
		}
	}

	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		// Copying the delegate to a local first means a concurrent unsubscribe cannot null the
		// field between the check and the call.
		PropertyChangedEventHandler eventHandler = m_PropertyChanged;
		if (eventHandler != null)
		{
			eventHandler(value0, value1);
		}
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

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

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// Delegate equality compares target and method, so registering the same destroyer on the
		// same instance twice is ignored. Combine appends, so the destroyers run in registration
		// order.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
		GC.KeepAlive(this);
	}

	/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
	private void DisposeManaged()
	{
		// Taking the list and nulling the field before invoking means a second Dispose finds null
		// and runs nothing.
		global::System.Action destroyer = m_PropertyDestroyer;
		m_PropertyDestroyer = null;
		destroyer?.Invoke();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
					m_spModelObserver.Dispose();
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
