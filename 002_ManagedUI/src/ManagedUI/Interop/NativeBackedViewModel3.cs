/*
 * Base view model over a native model handle and a native observer handle, supplying
 * PropertyChanged and ErrorsChanged events and a teardown for subclass properties. Subclass
 * setters hand callbacks to the Register...Destroyer methods. Dispose(true) runs dtor, which calls
 * the command callbacks and then each property callback with null, resets the native model pointer
 * and sets the disposed flag. The observer handle and then the model handle are disposed
 * afterwards.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{

    [TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
private PropertyChangedEventHandler m_PropertyChangedHandler;
private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
protected readonly global::NativeModelHandle4 m_spNativeModel;
private readonly global::NativeObserverHandle5 m_spModelObserverImpl;
private bool m_IsDisposed;
private Action<ICommand> m_CommandDestroyer;
private readonly List<Delegate> m_PropertyDestroyers;
/// <summary>
/// Add and remove are marked Synchronized, so they lock on this instance and concurrent
/// subscriptions do not lose each other's handlers.
/// </summary>
public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	add
	{
		this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
		GC.KeepAlive(this);
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove
	{
		this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
		GC.KeepAlive(this);
	}
}
[SpecialName]
unsafe protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
{
	// Copied to a local so that a concurrent unsubscribe between the null check and the call
	// cannot leave a null delegate to invoke.
	EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
	if (handler != null)
	{
		handler(value0, value1);
	}
}
public bool HasErrors
{
	get
	{
		// No validation is done: HasErrors is always false, and GetErrors returns an empty
		// sequence for any property name.
		return false;
	}
}
public System.Collections.IEnumerable GetErrors(string propertyName)
{
	return Array.Empty<object>();
}
unsafe public void RaiseErrorsChanged(string propertyName)
{
	this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
}
public virtual event PropertyChangedEventHandler PropertyChanged
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	add
	{
		this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
		GC.KeepAlive(this);
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove
	{
		this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
		GC.KeepAlive(this);
	}
}
[SpecialName]
unsafe protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
{
	PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
	if (handler != null)
	{
		handler(value0, value1);
	}
}
unsafe public virtual void RaisePropertyChanged(string propertyName)
{
	this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
unsafe public global::IXformScaleManager* RawNativeModel
{
	get
	{
		var pointer = this.m_spNativeModel.GetModelPointer();
		GC.KeepAlive(this);
		return pointer;
	}
}
protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
{
	this.m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}
protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
{
	this.m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}
protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
{
	this.m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}
protected void RegisterCommandDestroyer(Action<ICommand> setter)
{
	// Combined into one multicast delegate, so a single invocation with null runs every registered
	// command setter in registration order.
	this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
	GC.KeepAlive(this);
}
unsafe private void dtor()
{
	Action<ICommand> action = this.m_CommandDestroyer;
	if (action != null)
	{
		action(null);
		this.m_CommandDestroyer = null;
	}
	// DynamicInvoke is needed because the list mixes Action<EditableBoolViewModel>,
	// Action<EditableDoubleViewModel> and Action<EditableIntViewModel>; each receives null.
	foreach (Delegate current in this.m_PropertyDestroyers)
	{
		current.DynamicInvoke(new object[]
		{
			null
		});
	}
	// The native model pointer is reset only after the managed side has been cleared.
	this.m_spNativeModel.reset();
	if (!this.m_IsDisposed)
	{
		this.m_IsDisposed = true;
	}
}
/// <summary>
/// Only the disposing path does work; nested finally blocks make sure the observer handle and then
/// the model handle are disposed even if dtor or the observer's dispose throws.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
	if (disposing)
	{
		try
		{
			this.dtor();
		}
		finally
		{
			try
			{
				this.m_spModelObserverImpl.Dispose();
			}
			finally
			{
				this.m_spNativeModel.Dispose();
			}
		}
	}
}
public void Dispose()
{
	this.Dispose(true);
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
}
    }
}
