/*
 * Serves as a base for view-models backed by a native model. It holds a handle that owns the
 * native model pointer plus an observer handle, stores PropertyChanged and ErrorsChanged handlers
 * behind synchronized accessors, and keeps a multicast list of property destroyers. Derived
 * classes register destroyers while constructing. Dispose(true) runs them once, then disposes the
 * observer handle and finally the model handle, each step under finally so later steps still run
 * if an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel2: IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		/// <summary>
		/// Disposed last in Dispose, after the destroyers and the observer handle.
		/// </summary>
		protected readonly global::NativeModelHandle8 m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly global::NativeObserverHandle5 m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		public unsafe NativeBackedViewModel2(global::IXformDynamicManager* nativeModel)
		{
			m_spNativeModel = new global::NativeModelHandle8(nativeModel);
			m_spModelObserver = new global::NativeObserverHandle5();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DestroyViewModel()
		{
			// The field is cleared before the call, so a later Dispose finds null and runs
			// nothing. If one destroyer throws, the rest of the multicast chain is skipped.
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
			// Synchronized locks this instance during add and remove, so concurrent subscribers
			// cannot overwrite each other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copied to a local first, so a remove on another thread between the null check and
			// the call cannot leave it null.
			PropertyChangedEventHandler handler = m_PropertyChangedHandler;
			if (handler != null)
				handler(sender, e);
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
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
			if (handler != null)
				handler(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe global::IXformDynamicManager* RawNativeModel
		{
			get
			{
				global::IXformDynamicManager* model = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a delegate equal to one already in the invocation list (same target and
			// method), so registering DestroyX twice still leaves one entry and each destroyer
			// runs at most once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false nothing is released here. With true, the nested finally blocks
			// release the observer and then the model handle even if a destroyer throws.
			if (disposing)
			{
				try
				{
					DestroyViewModel();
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
			// Tells the runtime that no finalization is needed after explicit disposal.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	} // class NativeBackedViewModel2
} // namespace ManagedUI.Interop
