/*
 * Has the same structure as the editable variant, but is typed over the plain native model:
 * NativeModelPtr and ModelObserverPtr are the owned wrappers, and RawNativeModel yields an
 * IMeshOffsetManager pointer. Property-change and error notifications go through synchronized
 * event accessors and local-copy raise helpers. DialogCommandsViewModel2 forwards to Dispose(bool)
 * from its own override. The disposing path runs the registered destroyers, then disposes the
 * observer and the native model in that order.
 */
namespace ManagedUI.Interop
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Disposed last, after the destroyers and the observer. The model wrapper therefore
		/// outlives both.
		/// </summary>
		protected readonly global::NativeModelPtr m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly global::ModelObserverPtr m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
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
			// Handlers run synchronously on the raising thread, in the order they were added. A
			// handler that throws stops the rest.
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
		public unsafe global::IMeshOffsetManager* RawNativeModel
		{
			get
			{
				// The pointer comes from the wrapper's record and is returned as is. KeepAlive
				// holds this view model, and so the wrapper field, reachable until the read is
				// done.
				global::IMeshOffsetManager* model = m_spNativeModel.get();
				GC.KeepAlive(this);
				return model;
			}
		}
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// LastIndexOf returns -1 only when no equal delegate is present. When the field is
			// null, the short-circuit skips that lookup and the first destroyer becomes the whole
			// list.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}
		private void Destruct()
		{
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			// The null-conditional call covers the case where no destroyer was ever registered.
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases anything. With false, this method returns without
			// touching the wrappers.
			if (disposing)
			{
				try
				{
					Destruct();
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
