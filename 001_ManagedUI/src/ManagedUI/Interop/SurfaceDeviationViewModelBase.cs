/*
 * Base for view models over a native surface-to-surface deviation analysis manager. It wraps the
 * manager pointer in a handle, owns an observer block, raises PropertyChanged and ErrorsChanged,
 * and collects property destroyers from subclasses. Dispose(true) runs the destroyers, then
 * disposes the observer and last the handle. Each step sits in a finally, so a throw in an earlier
 * step still lets the later ones run. Dispose(false) releases nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SurfaceDeviationViewModelBase
		: IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Backing delegates for the two events; the add and remove accessors are Synchronized, so
		/// combining and removing lock on this instance.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		protected readonly SurfaceDeviationAnalysisHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly SurfaceDeviationObserver m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast delegate invoked in registration order; null until the first destroyer is
		/// registered.
		/// </summary>
		private Action m_PropertyDestroyer;

		public unsafe SurfaceDeviationViewModelBase(global::ISurfaceToSurfaceDeviationAnalysisManager* nativeModel)
		{
			// Both objects created here are released only in Dispose(true), observer before
			// handle.
			m_spNativeModel = new SurfaceDeviationAnalysisHandle(nativeModel);
			m_spModelObserver = new SurfaceDeviationObserver();
		}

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
			// The local copy stays fixed even if another thread removes a handler after the null
			// check, so the call cannot hit a null delegate.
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
		public unsafe global::ISurfaceToSurfaceDeviationAnalysisManager* RawNativeModel
		{
			get
			{
				// Goes through the handle on every access rather than caching the pointer.
				return m_spNativeModel.GetNativeAnalysisManager();
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Array.IndexOf uses delegate equality, so the same method on the same instance is
			// added once: registering A, B, A leaves A, B.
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
					// Runs while the handle is still undisposed, so destroyers and the handlers
					// they trigger can still reach RawNativeModel.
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
						// Released last, after everything that may read through it.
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
