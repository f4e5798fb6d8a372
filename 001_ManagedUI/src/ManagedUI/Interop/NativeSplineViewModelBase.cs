/*
 * Base view model over a native spline refit manager that owns two native wrappers:
 * m_spNativeModel, whose stored address RawNativeModel returns, and m_spModelObserver. It offers
 * PropertyChanged and ErrorsChanged events with locked add and remove, and it lets derived classes
 * register destroyer actions that clear and dispose their properties. Dispose(true) runs the
 * destroyers, then disposes the observer, then the model handle. Each step sits in a finally, so a
 * step that throws does not skip the later ones. Dispose(false) releases nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeSplineViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChangedHandler;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		/// <summary>
		/// Owned by this object and disposed last in Dispose(true).
		/// </summary>
		protected readonly NativeSplineRefitObserver m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Derived destroy methods set this to true before they clear their property.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly NativeSplineObserver m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate holding all registered destroyers. It is null when none are
		/// registered and after they have been released.
		/// </summary>
		private Action m_PropertyDestroyer;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void ReleaseNativeResources()
		{
			// The delegate is taken and the field nulled before invoking, so a second call finds
			// null and no destroyer runs twice.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[Browsable(false)]
		public unsafe IWireframeSplineRefitManager* RawNativeModel
		{
			get
			{
				// The pointer is read from the native block on each call and is not cached.
				IWireframeSplineRefitManager* result = m_spNativeModel.GetPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of publicly visible methods", Justification = "Code generated.")]
		[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Code generated.")]
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribers cannot lose each
			// other's Delegate.Combine result.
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
			// With no subscribers the handler is null, and raising the event does nothing.
			m_PropertyChangedHandler?.Invoke(sender, e);
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "propertyName", Justification = "UI Property in Products")]
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "code generated")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of publicly visible methods", Justification = "code generated")]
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
			m_ErrorsChangedHandler?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged([SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "propertyName", Justification = "Code genereated")] string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Registering is idempotent. The first call combines into a null field. A later call
			// with an equal delegate (same target and method) is found by LastIndexOf and skipped,
			// so that destroyer runs only once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseNativeResources();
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
			// Tells the runtime not to finalize this object after explicit disposal.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
