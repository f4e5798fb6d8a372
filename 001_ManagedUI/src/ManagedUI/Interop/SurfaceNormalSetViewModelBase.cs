/*
 * Base for view models over a native ISurfaceNormalSetManager, with the same event, destroyer and
 * disposal scheme as the orient base. Subclasses register one destroyer per property.
 * Dispose(true) invokes them in registration order, then disposes the observer and the manager
 * handle, each in a finally. Dispose(false) does nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SurfaceNormalSetViewModelBase
		: IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Event backing delegates guarded by the Synchronized add and remove accessors, which lock
		/// on this instance.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		protected readonly SurfaceNormalSetHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly SurfaceNormalSetObserver m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Null until a destroyer is registered; ReleaseResources then sees null and invokes
		/// nothing.
		/// </summary>
		private Action m_PropertyDestroyer;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void ReleaseResources()
		{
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
			add { m_PropertyChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_PropertyChangedHandler -= value; }
		}

		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The local copy avoids a null call if the last handler is removed after the check.
			PropertyChangedEventHandler handler = m_PropertyChangedHandler;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { m_ErrorsChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_ErrorsChangedHandler -= value; }
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe global::ISurfaceNormalSetManager* RawNativeModel
		{
			get
			{
				// Reads the manager pointer from the handle's block on each access.
				return m_spNativeModel.GetNativeManager();
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer already in the invocation list is not added again, so it cannot run
			// twice in one release.
			if (m_PropertyDestroyer == null || Array.IndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) < 0)
			{
				m_PropertyDestroyer += destroyer;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Runs before the observer and handle are disposed, so destroyer side effects
					// happen while both still exist.
					ReleaseResources();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						// Released last, even if an earlier step threw.
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
