/*
 * Base for view models over a native ISurfaceNormalOrientManager. It wraps the manager in a
 * native-model holder, owns an observer, raises PropertyChanged and ErrorsChanged, and collects
 * property destroyers from subclasses such as the dialog base. Dispose(true) runs the destroyers,
 * then disposes the observer and finally the holder. Nested finally blocks let each later step run
 * even if an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SurfaceNormalOrientViewModelBase
		: IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Event backing delegates; the Synchronized accessors lock on this instance while adding
		/// or removing.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		protected readonly SurfaceNormalOrientNativeModel m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly SurfaceNormalOrientModelObserver m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Destroyers combined in registration order; for the orient manager view model that is OK,
		/// Apply, Cancel, Help, ReselectAll, ShowNormals.
		/// </summary>
		private Action m_PropertyDestroyer;

		public unsafe SurfaceNormalOrientViewModelBase(global::ISurfaceNormalOrientManager* nativeModel)
		{
			// Created here, released only by Dispose(true) after all destroyers have run.
			m_spNativeModel = new SurfaceNormalOrientNativeModel(nativeModel);
			m_spModelObserver = new SurfaceNormalOrientModelObserver();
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
			// Copying to a local keeps the delegate non-null between the check and the call even
			// if a handler is removed concurrently.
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
		public unsafe global::ISurfaceNormalOrientManager* RawNativeModel
		{
			get
			{
				// Reads through the holder each time; the dialog commands rely on this because
				// their actions call it when executed.
				return m_spNativeModel.get();
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Duplicate registrations of the same method on the same instance are ignored, since
			// IndexOf compares delegates by target and method.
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
					// Destroyers run first so bindings are told their properties went null while
					// the native holder is still undisposed.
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
						// Disposed last, after the destroyers and observer.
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
