/*
 * Base for view models over a native project manager. It owns a handle holding the project pointer
 * and an observer handle, raises PropertyChanged and ErrorsChanged for bindings, and collects
 * property destroyers into one multicast delegate. Derived classes register a destroyer per
 * property in their constructors. On Dispose(true) the destroyers run once, then the observer
 * handle and then the project handle are disposed, each step in a finally so a throw in an earlier
 * step does not skip later ones. Dispose(false) releases nothing.
 */
using Manage = ManagedUI;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Timers;
using cor = System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

 namespace ManagedUI.Interop {

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeModelViewModel4 : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;
	public static string ErrorSeverity;
	public static string WarningSeverity;
	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChanged;
	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
	protected readonly NativeProjectHandle m_spNativeModel;
	protected unsafe IObservableModelProxy* m_pModelProxy;
	protected bool m_InPropertyDestroyer;
	private readonly NativeObserverHandle7 m_spModelObserver;
	private bool m_IsDisposed;
	/// <summary>
	/// This is a multicast chain of destroyers invoked in registration order. It is null until the
	/// first registration and again after OnDispose.
	/// </summary>
	private Action m_PropertyDestroyer;

	public unsafe NativeModelViewModel4(IXformProjectManager* nativeModel)
	{
		m_spNativeModel = new NativeProjectHandle(nativeModel);
		m_spModelObserver = new NativeObserverHandle7();
	}

	/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
	private void OnDispose()
	{
		// Taking and clearing the chain before invoking it means a second Dispose runs no
		// destroyer. If one destroyer throws, the rest of the chain is skipped, but the caller's
		// finally blocks still release both handles.
		Action destroyer = m_PropertyDestroyer;
		m_PropertyDestroyer = null;
		destroyer?.Invoke();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls do
		// not lose a handler.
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
		// Copying to a local keeps a concurrent removal from nulling the delegate between the
		// check and the call.
		PropertyChangedEventHandler handler = m_PropertyChanged;
		if (handler != null)
		{
			handler(sender, e);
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
	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
	{
		EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
		if (handler != null)
		{
			handler(sender, e);
		}
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	[Browsable(false)]
	public unsafe IXformProjectManager* RawNativeModel
	{
		get
		{
			// The pointer is read from the handle on every call, and KeepAlive keeps this view
			// model reachable until the read completes.
			IXformProjectManager* result = m_spNativeModel.GetProject();
			GC.KeepAlive(this);
			return result;
		}
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// Delegate equality compares target and method, so registering this.DestroyX twice adds it
		// only once; registering A, B, A yields the chain A, B.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				OnDispose();
			}
			finally
			{
				try
				{
					m_spModelObserver.Dispose();
				}
				finally
				{
					try
					{
						m_spNativeModel.Dispose();
					}
					finally
					{
					}
				}
			}
		}
	}

}
public partial class NativeModelViewModel4 : IViewModelBase, IDisposable
{
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

}
