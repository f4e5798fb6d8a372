/*
 * Base for the view models. It wraps a native mesh decimation manager pointer and a model observer
 * in handle objects, implements PropertyChanged and ErrorsChanged, and keeps a multicast chain of
 * property destroyers. Derived constructors create their children and register one destroyer per
 * property. Dispose(true) then runs every destroyer, releases the observer handle, and finally
 * releases the native model handle. Because the native handle is released last, handlers reacting
 * to the cleared properties still run while the model pointer is held.
 */
using System.Dynamic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System;
using MCCoreBase.ViewModels;
using NativeInterop;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	unsafe public partial class ViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Ссылочный указатель на нативную модель (или его промежуточное представление).
		/// </summary>
		protected readonly MeshDecimationManagerHandle m_spNativeModel;

		/// <summary>
		/// Указатель на объект-оболочку модели.
		/// </summary>
		protected IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// true, если выполняется разрушение свойства.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Ссылочный указатель на наблюдатель за моделью.
		/// </summary>
		private readonly ModelObserverHandle m_spModelObserver;

		/// <summary>
		/// true, если объект удален.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Multicast chain of destroyers; invocation follows registration order, and the field is
		/// set to null once the chain has run.
		/// </summary>
		private Action m_PropertyDestroyer;

		public ViewModelBase(IMeshDecimationManager* nativeModel)
		{
			m_spNativeModel = new MeshDecimationManagerHandle(nativeModel);
			m_spModelObserver = new ModelObserverHandle();
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized locks on this instance, so concurrent add and remove calls cannot
				// lose a handler while Combine builds the new chain.
				m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The field is read once, so a concurrent remove cannot null it between the check and
			// the call; with no handlers nothing happens.
			m_PropertyChanged?.Invoke(value0, value1);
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
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			m_ErrorsChanged?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public IMeshDecimationManager* RawNativeModel => m_spNativeModel.GetNativeModel();

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A delegate equal to one already in the chain (same target and method) is skipped.
			// Registering the same destroyer twice on one instance therefore runs it once. When
			// the chain is null, the first registration creates it.
			if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DisposeManagedState()
		{
			// Clearing the field before invoking means a second Dispose finds no chain, so no
			// destroyer runs twice.
			Action destroyer = m_PropertyDestroyer;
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
				// The nested finally blocks ensure the observer and native model handles are
				// released even if a destroyer or the observer release throws.
				try
				{
					DisposeManagedState();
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
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}
}
