/*
 * Base for the interop view models: it raises property-change and data-error notifications,
 * exposes the native mesh refine manager through a handle, and collects the write-back lambdas
 * that derived properties register. Disposal runs ReleaseMembers, which pushes null through every
 * registered command and property lambda so each derived setter disposes its child, then resets
 * the native manager. After that the observer handle and then the native model handle are
 * disposed, each step guarded by finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
namespace ManagedUI.Interop
{
	/// <summary>
	/// Base view model bound to the native mesh refine manager.
	/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase9 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	protected readonly global::MeshRefineManagerHandle m_spNativeModel;
	private readonly global::ModelObserverHandle6 m_spModelObserverImpl;
	private bool m_IsDisposed;
	/// <summary>
	/// Multicast delegate built by RegisterCommandDestroyer through Delegate.Combine, which turns
	/// the initial null into the first setter; invoking it calls every registered command setter in
	/// registration order.
	/// </summary>
	private System.Action<ICommand> m_CommandDestroyer;
	/// <summary>
	/// Stored as Delegate because the entries are Action&lt;T&gt; for different T, which is why
	/// ReleaseMembers calls them through DynamicInvoke with a single null argument.
	/// </summary>
	private readonly List<Delegate> m_PropertyDestroyers;

	void ReleaseMembers()
	{
		System.Action<ICommand> commandDestroyer = m_CommandDestroyer;
		if(commandDestroyer != null)
		{
			commandDestroyer(null);
			// Cleared after the call so a second ReleaseMembers does not run the command setters
			// again.
			m_CommandDestroyer = null;
		}
		// Setters given null skip registration, so this list is not modified while being
		// enumerated; the loop does not clear it, so a repeat pass calls the setters with null
		// again, which the shown setters treat as no change.
		foreach(Delegate propertyDestroyer in m_PropertyDestroyers)
		{
			propertyDestroyer.DynamicInvoke(new object[] { null });
		}
		// Runs after the children are released, so they are disposed while the native manager is
		// still in place.
		m_spNativeModel.reset();
		if(!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}
	void InitializeFields()
	{
	}

	public virtual event PropertyChangedEventHandler PropertyChanged;

	public virtual void RaisePropertyChanged(string propertyName)
	{
		PropertyChangedEventHandler handler = PropertyChanged;
		if(handler != null)
			handler(this, new PropertyChangedEventArgs(propertyName));
	}

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

	public void RaiseErrorsChanged(string propertyName)
	{
		EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
		if(handler != null)
			handler(this, new DataErrorsChangedEventArgs(propertyName));
	}

	/// <summary>
	/// Always false, and GetErrors returns an empty sequence for any name, null included, so bound
	/// validation never reports errors from this class.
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

	public unsafe global::IMeshRefineManager* RawNativeModel
	{
		get
		{
			global::IMeshRefineManager* nativeModel = m_spNativeModel.GetNativeModel();
			GC.KeepAlive(this);
			return nativeModel;
		}
	}

	protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterSelectionTypePropertyDestroyer(System.Action<global::DrabeVex.Interop.MeshRefineManagerViewModel.EditableSelectionTypeViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterStringPropertyDestroyer(System.Action<EditableStringViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterModalStackPropertyDestroyer(System.Action<ModalContentBaseViewModelStack> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterEntityMethodPropertyDestroyer(System.Action<global::DrabeVex.Interop.MeshRefineManagerViewModel.EditableEntityMethodViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterCalculationTypePropertyDestroyer(System.Action<global::DrabeVex.Interop.MeshRefineManagerViewModel.EditableCalculationTypeViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterIntPropertyDestroyer(System.Action<EditableIntViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
	{
		m_CommandDestroyer = (System.Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if(disposing) { try {
					ReleaseMembers();
					}
		finally {
			try { m_spModelObserverImpl.Dispose(); }
			finally { m_spNativeModel.Dispose(); }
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
