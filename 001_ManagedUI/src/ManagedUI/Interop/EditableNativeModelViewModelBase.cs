/*
 * Base view model over an editable native model. It owns the native model wrapper and a model
 * observer wrapper, raises PropertyChanged and ErrorsChanged, and exposes the raw editable
 * interface pointer. Derived classes register parameterless teardown actions. Disposal runs those
 * actions once, in the order they were added, and only then releases the observer and finally the
 * native model.
 */
namespace ManagedUI.Interop
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableNativeModelViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly global::EditableNativeModelPtr m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly global::EditableModelObserverPtr m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls do not lose each other's updates to the delegate field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying the delegate to a local means a concurrent remove cannot null it between the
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
				m_ErrorsChanged += value;
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged -= value;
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
		public unsafe global::IMeshOffsetManager.IEditableMethodType* RawNativeModel
		{
			get
			{
				global::IMeshOffsetManager.IEditableMethodType* model = m_spNativeModel.get();
				GC.KeepAlive(this);
				return model;
			}
		}
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Duplicates are dropped: a delegate equal to one already in the invocation list,
			// meaning the same target and method, is not added again. For example, registering the
			// same instance method twice leaves one entry, so it runs once at disposal.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}
		private void Destruct()
		{
			// The list is detached before it runs, so a second Dispose or a reentrant call finds
			// null and invokes nothing. If one destroyer throws, the rest are skipped and the
			// exception propagates to Dispose.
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
				try
				{
					Destruct();
				}
				finally
				{
					// Nested finally blocks release the observer and then the native model, even
					// when Destruct or the observer's Dispose throws.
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
