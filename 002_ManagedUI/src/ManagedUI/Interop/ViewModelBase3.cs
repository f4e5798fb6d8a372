/*
 * Base view model that wraps a native editable distribution-method handle and an observer handle,
 * supplies property-change and data-error events, and tears down registered commands and
 * properties before the native handles are released. Derived classes register command setters
 * through RegisterCommandDestroyer and property setters through the three typed Register methods.
 * Dispose(true) runs Cleanup, which calls all of them with null and resets the native model. It
 * then disposes the observer handle and finally the model handle. GetErrors always returns an
 * empty sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;
using ManagedUI.Shared;
using DrabeVex.Interop;
using MCCoreBase.Interop;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly DistributionMethodHandle m_spNativeModel;

	private readonly DistributionObserverHandle m_spModelObserverImpl;

	private bool m_IsDisposed;

	private Action<ICommand> m_CommandDestroyer;

	/// <summary>
	/// Holds bool, double and int property setters together as untyped delegates.
	/// </summary>
	private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

	/// <summary>
	/// The order matters: commands and properties are cleared and the model reset while the native
	/// handle still exists, and Dispose frees the handles only afterwards. For example, with
	/// EnterKeyCommand and AssignValueCommand each set once, the combined destroyer calls both
	/// setters with null. Each setter disposes its command and raises PropertyChanged. A setter
	/// registered twice runs twice, and its second call finds null already stored.
	/// </summary>
	private void Cleanup()
	{
		// The combined delegate is copied before it is invoked. Setters called with null add no
		// new registrations, so the chain does not grow during Cleanup.
		Action<ICommand> commandDestroyer = m_CommandDestroyer;
		if (commandDestroyer != null)
		{
			commandDestroyer(null);
			m_CommandDestroyer = null;
		}
		foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
		{
			// A one-element array holds a single null, so each typed setter receives null for its
			// view-model type.
			object[] args = new object[1];
			propertyDestroyer.DynamicInvoke(args);
		}
		m_spNativeModel.reset();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls run
		// one at a time.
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
		this.m_PropertyChanged?.Invoke(value0, value1);
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// Getter-only, so it can be assigned only during construction.
	/// </summary>
	public virtual bool HasErrors
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}

	public IEnumerable GetErrors(string propertyName)
	{
		return Array.Empty<object>();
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
		this.m_ErrorsChanged?.Invoke(value0, value1);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	public unsafe global::IXformDistributeManager.IEditableDistributionMethod* RawNativeModel
	{
		get
		{
			global::IXformDistributeManager.IEditableDistributionMethod* result = m_spNativeModel.GetNativeModel();
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Delegate.Combine appends, so the setters run in registration order, including any
	/// duplicates.
	/// </summary>
	protected void RegisterCommandDestroyer(Action<ICommand> setter)
	{
		m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Entries are never removed, so a setter added twice is invoked twice during Cleanup.
	/// </summary>
	protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
	}

	protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
	}

	protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
	}

	/// <summary>
	/// The nested finally blocks dispose the model handle even if Cleanup or the observer's Dispose
	/// throws. When disposing is false, nothing is released.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				Cleanup();
				return;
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
