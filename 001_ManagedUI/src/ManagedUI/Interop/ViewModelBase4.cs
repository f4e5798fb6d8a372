/*
 * Base for native-backed view models. It raises PropertyChanged and ErrorsChanged, hands out the
 * native model pointer, and takes itself apart through a chain of property destroyers. Derived
 * classes register one destroyer per property. Dispose(true) runs that chain once, then frees the
 * observer handle, then the model handle. The finalizer path does nothing here.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ViewModelBase4 : IViewModelBase, System.IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent adds and removes cannot lose a
			// handler while Delegate.Combine rebuilds the list.
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(this.m_PropertyChanged, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(this.m_PropertyChanged, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Copies the field first, so a handler removed on another thread between the check and
			// the call cannot cause a null invoke.
			PropertyChangedEventHandler handler = this.m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(this.m_ErrorsChanged, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(this.m_ErrorsChanged, value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Hidden from property grids by Browsable(false). It reads through m_spNativeModel on
		/// every access.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public unsafe global::IMeshTrimToPlaneManager* RawNativeModel
		{
			get
			{
				global::IMeshTrimToPlaneManager* result = this.m_spNativeModel.GetModelPointer();
				global::System.GC.KeepAlive(this);
				return result;
			}
		}

		protected readonly NativeModelHandle m_spNativeModel = default(NativeModelHandle);
		protected unsafe global::IObservableModelProxy* m_pModelProxy = default(global::IObservableModelProxy*);

		private readonly NativeObserverHandle m_spModelObserver = default(NativeObserverHandle);

		/// <summary>
		/// Property destroyers set this to true when they run; nothing shown here resets it.
		/// </summary>
		protected bool m_InPropertyDestroyer = false;

		private bool m_IsDisposed = false;

		private global::System.Action m_PropertyDestroyer;

		/// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
		private void OnPropertyDestroyer()
		{
			// The field is cleared before invoking, so a repeat call, or one triggered from inside
			// a destroyer, finds nothing to run. If one destroyer throws, the ones after it in the
			// chain do not run.
			global::System.Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// A destroyer already in the chain is skipped. Delegates compare equal on target and
		/// method, so registering DestroyLevelProperty twice on one instance adds it once. New
		/// destroyers are appended, so the chain runs in registration order.
		/// </summary>
		protected void RegisterPropertyDestroyer(global::System.Action destroyer)
		{
			if (m_PropertyDestroyer == null || global::System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
		}

		/// <summary>
		/// The nested finally blocks make sure both handles are disposed even if a destroyer
		/// throws.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnPropertyDestroyer();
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
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}
	}
}
