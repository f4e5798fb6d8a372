/*
 * Wraps a native IXformRollManager for data binding. The constructor stores the pointer in an
 * XformRollManagerHandle and creates a ModelObserverHandle8. The two events carry property-change
 * and validation-error notices, and derived classes hand their teardown actions to
 * RegisterPropertyDestroyer. On Dispose(true) the registered destroyers run once in registration
 * order, then the observer handle and then the roll-manager handle are disposed. Each release is
 * guarded by a finally so a throwing step does not skip the next, and Dispose(false) releases
 * nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
public partial class XformRollManagerNativeViewModel : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly global::XformRollManagerHandle m_spNativeModel;

	protected unsafe global::IObservableModelProxy* m_pModelProxy;

	protected bool m_InPropertyDestroyer;

	private readonly global::ModelObserverHandle8 m_spModelObserver;

	private bool m_IsDisposed;

	private global::System.Action m_PropertyDestroyer;

	public unsafe XformRollManagerNativeViewModel(global::IXformRollManager* nativeModel)
	{
		m_spNativeModel = new global::XformRollManagerHandle(nativeModel);
		m_spModelObserver = new global::ModelObserverHandle8();
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// The Synchronized add and remove lock on this instance, which keeps the
		// read-combine-write of the delegate field atomic with respect to other subscribers.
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

	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		// Reading the field once into a local keeps the null check and the invocation on the same
		// delegate, even if a handler is removed in between.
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

	[BrowsableAttribute(false)]
	public unsafe global::IXformRollManager* RawNativeModel
	{
		get
		{
			// Goes through XformRollManagerHandle.GetRollManager, which reads the pointer from the
			// handle's native block on each call.
			global::IXformRollManager* nativeModel = m_spNativeModel.GetRollManager();
			GC.KeepAlive(this);
			return nativeModel;
		}
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// LastIndexOf returns -1 when the destroyer is absent. A duplicate, meaning the same
		// method on the same target, is skipped, so Dispose cannot run it twice.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
		GC.KeepAlive(this);
	}

	/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
	private void DisposeManaged()
	{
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
		// The destroyers run while the roll-manager handle is still live, and m_spNativeModel is
		// disposed last, after the observer handle.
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
