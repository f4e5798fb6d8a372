/*
 * Base for native-backed view models. It owns a handle to the native model and an observer handle,
 * and it exposes PropertyChanged and ErrorsChanged with locked add and remove. It also collects
 * subclass property destroyers into one multicast delegate. Dispose(true) runs those destroyers
 * first, then frees the observer handle and then the model handle, with each step nested in
 * finally.
 */
using System;
using System.Collections.Generic;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ViewModelBase6 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		// Instance fields 
		private PropertyChangedEventHandler PropertyChanged_otherlogic;
		private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged_otherlogic;

		/// <summary>
		/// Owns the block that holds the native model pointer; RawNativeModel reads through it.
		/// </summary>
		protected readonly NativeModelHandle9 m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Set to true by each subclass destroyer as it starts.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		readonly NativeObserverHandle6 m_spModelObserver;
		bool m_IsDisposed;
		Action m_PropertyDestroyer;

		public unsafe ViewModelBase6(IXformOffsetChainsManager* nativeModel)
		{
			m_spNativeModel = new NativeModelHandle9(nativeModel);
			m_spModelObserver = new NativeObserverHandle6();
		}

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void DisposeManaged()
		{
			// Taking and clearing the field before invoking means a second Dispose finds null and
			// runs nothing.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		// Events 

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while combining.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				unsafe
				{
					PropertyChanged_otherlogic = (PropertyChangedEventHandler)Delegate.Combine(PropertyChanged_otherlogic, value);
				}
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				unsafe
				{
					PropertyChanged_otherlogic = (PropertyChangedEventHandler)Delegate.Remove(PropertyChanged_otherlogic, value);
				}
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			unsafe
			{

				// The null-conditional reads the field once, so a handler removed on another
				// thread between the check and the call cannot cause a null dereference.
				PropertyChanged_otherlogic?.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Virtual, and routed through raise_PropertyChanged, so a subclass can override either
		/// step; every destroyer announces through this call.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			unsafe
			{

				raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		// Events 

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				unsafe
				{
					ErrorsChanged_otherlogic = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChanged_otherlogic, value);
				}
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				unsafe
				{
					ErrorsChanged_otherlogic = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChanged_otherlogic, value);
				}
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			unsafe
			{

				ErrorsChanged_otherlogic?.Invoke(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			unsafe
			{

				raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			}
		}

		// Properties 
		[Browsable(false)]
		public unsafe IXformOffsetChainsManager* RawNativeModel
		{
			get
			{
				// Fetched from the handle on each read rather than cached in this object.
				IXformOffsetChainsManager* model = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Delegates compare equal when target and method match, so registering
			// DestroyOKCommandProperty twice leaves one entry; new destroyers are appended and run
			// in registration order.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		// Cleanup 
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Destroyers run while the native model handle is still open, so commands and
					// wrappers are released before the blocks they point into are freed.
					DisposeManaged();
				}
				finally
				{
					try
					{
						// The nested finally frees the model handle even if freeing the observer
						// throws.
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		// Cleanup 
		public void Dispose()
		{
			Dispose(true);
			// Suppresses finalization; in this class Dispose(false) does nothing.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
