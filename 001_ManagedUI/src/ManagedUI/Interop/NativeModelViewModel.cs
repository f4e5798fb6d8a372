/*
 * Wraps a native editable smoothing-method pointer as a bindable view model that raises
 * property-changed and errors-changed notices. It owns a model handle and an observer handle, and
 * collects cleanup callbacks that derived classes register in their constructors. Dispose(true)
 * runs those callbacks through OnDispose, then disposes the observer handle, and last the model
 * handle. Each step sits in a finally, so a throw in one does not skip the rest. RawNativeModel
 * reads the pointer back through the model handle, so it depends on that handle still holding its
 * block.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using QuameFen.MVVM;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeModelViewModel : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	/// <summary>
	/// Multicast delegate behind PropertyChanged. Adding and removing are synchronized on the
	/// instance, while raising reads the field once and invokes it without a lock.
	/// </summary>
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	protected readonly NativeModelHandle2 m_spNativeModel;

	protected unsafe IObservableModelProxy* m_pModelProxy;

	protected bool m_InPropertyDestroyer;

	private readonly ModelObserverHandle3 m_spModelObserver;

	private bool m_IsDisposed;

	private Action m_PropertyDestroyer;

	public unsafe NativeModelViewModel(global::IMeshSmoothAreaManager.IEditableSmoothingMethod* nativeModel)
	{
		m_spNativeModel = new NativeModelHandle2(nativeModel);
		m_spModelObserver = new ModelObserverHandle3();
	}

	/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
	private void OnDispose()
	{
		// The chain is taken and the field cleared before anything is invoked, so a second Dispose
		// finds null and runs no destroyer again.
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
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
		}
	}

	protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		m_PropertyChanged?.Invoke(sender, e);
	}

	public virtual void RaisePropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	public virtual bool HasErrors { get; }

	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
		}
	}

	protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
	{
		m_ErrorsChanged?.Invoke(sender, e);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	public bool IsInvalid { get; }

	[Browsable(false)]
	public unsafe global::IMeshSmoothAreaManager.IEditableSmoothingMethod* RawNativeModel => m_spNativeModel.GetNativeModel();

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// A delegate already in the invocation list is skipped, so registering the same method on
		// the same instance twice leaves one entry and it runs once.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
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
					m_spNativeModel.Dispose();
				}
			}
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
