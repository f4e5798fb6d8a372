/*
 * Base view model whose model handle wraps an editable line direction method, reached through
 * GetLineDirectionMethod. It raises PropertyChanged and ErrorsChanged from handler fields guarded
 * by locked add and remove, and it collects destroyer actions from derived classes into one
 * multicast delegate. On Dispose(true) it runs those destroyers, then disposes the observer
 * handle, then the model handle, each step in a finally. HasErrors and IsInvalid are get-only.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NativeInterop;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase2 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChangedHandler;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		/// <summary>
		/// Disposed last, after the destroyers and the observer handle.
		/// </summary>
		protected readonly LineDirectionMethodHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Disposed between the destroyers and the model handle.
		/// </summary>
		private readonly LineDirectionObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Null until RegisterPropertyDestroyer adds the first action, and set back to null when
		/// the destroyers are released.
		/// </summary>
		private Action m_PropertyDestroyer;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void ReleaseNativeResources()
		{
			// Destroyers run in the order they were registered, and the field is cleared first so
			// that a repeated release call sees null.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Get-only auto-properties can be assigned only in a constructor or initializer. Otherwise
		/// they read false.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe IWireframeModifyVectorManager.IEditableLineDirectionMethod* RawNativeModel
		{
			get
			{
				// Asks the handle for the line direction method. KeepAlive keeps this object, and
				// with it the handle, reachable until the pointer has been read.
				IWireframeModifyVectorManager.IEditableLineDirectionMethod* result = m_spNativeModel.GetLineDirectionMethod();
				GC.KeepAlive(this);
				return result;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of publicly visible methods", Justification = "Code generated.")]
		[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Code generated.")]
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Add and remove lock on the instance, because Delegate.Combine and Delegate.Remove
			// each build a new delegate that must replace the field as one step.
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
			m_PropertyChangedHandler?.Invoke(sender, e);
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "propertyName", Justification = "UI Property in Products")]
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Each call allocates new event args carrying the given name, and the sender is always
			// this object.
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
			// Uses a null-conditional invoke, so nothing happens when ErrorsChanged has no
			// subscribers.
			m_ErrorsChangedHandler?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged([SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "propertyName", Justification = "Code genereated")] string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Example: registering A, then B, then A again leaves the list as A, B. The third call
			// finds A through LastIndexOf and does not combine it again.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A call with disposing false touches no managed objects.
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
			// Calls Dispose(true) and then SuppressFinalize. KeepAlive holds this object until
			// both calls have returned.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
