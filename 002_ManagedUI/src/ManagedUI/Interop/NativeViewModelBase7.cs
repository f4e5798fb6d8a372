/*
 * Base for view models that own a native model through one handle and an observer through another,
 * and that provide property and error change events. Subclass setters register themselves as
 * destroyers; Dispose(true) calls each one with null so every child is released, resets the native
 * model, then disposes the observer handle and the model handle. Errors exist only as an event:
 * GetErrors returns an empty sequence for every property name.
 */
namespace ManagedUI.Interop
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.ComponentModel;
	using global::System.Collections.Generic;
	using global::System.Windows.Input;

	//
	// Declaration of class ManagedUI.Interop.NativeViewModelBase7
	//

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly global::SmoothingMethodHandle m_spNativeModel;

		private readonly global::SmoothingMethodObserverHandle2 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// Each RegisterCommandDestroyer call appends one more setter to this combined delegate,
		/// duplicates included.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Command setters run first, then property destroyers, then the native reset. The command
		/// delegate is nulled after one call, so a later teardown skips it; a setter registered
		/// twice is called twice, and the second call finds null already stored and changes
		/// nothing.
		/// </summary>
		private void onWithExceptionHandling3()
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke takes an argument array, so a one-element array holding null
				// passes null as the single parameter; passing null by itself would mean zero
				// arguments and fail the parameter count check.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public unsafe global::IMeshSmoothAreaManager.IEditableSmoothingMethod* RawNativeModel
		{
			get
			{
				// The pointer comes from the handle that Dispose resets and disposes, so callers
				// keep this object alive while they use it.
				global::IMeshSmoothAreaManager.IEditableSmoothingMethod* result = m_spNativeModel.NativeSmoothingMethod();
				GC.KeepAlive(this);
				return result;
			}
		}

		private PropertyChangedEventHandler m_PropertyChanged;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance, so concurrent adds and removes do not lose each
			// other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Copying the field to a local means a handler removed on another thread between the
			// test and the call cannot cause a null invocation.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		public virtual event EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public System.Collections.IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					onWithExceptionHandling3();
				}
				finally
				{
					try
					{
						// The nested finally blocks dispose the observer and then the model handle
						// even if teardown or the observer's Dispose throws.
						m_spModelObserverImpl.Dispose();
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
