/*
 * Wraps a native model holder and an observer and provides property and error change notification
 * for bindings. Derived view models register callbacks for their command and child view model
 * slots; DestroyMembers calls each with null, which empties the slots and disposes what they held,
 * then resets the native holder. Dispose(true) runs that teardown and then disposes the observer
 * and the holder, each in its own finally so a throw in one step does not skip the next. Error
 * reporting is fixed: no errors are ever reported.
 */
using System;
using System.Collections.Generic;
using NativeLayouts;
using System.Windows;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeModelBase
		: global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
	{
		private void DestroyMembers()
		{
			// Command callbacks form one multicast delegate, so a single call with null reaches
			// every registered command slot; clearing the field makes a second call skip this
			// step.
			var apply = m_CommandDestroyer;
			if (apply != null)
			{
				
				apply(null);

				m_CommandDestroyer = null;
			}
			// The list mixes Action types for bool, double and int view models, so DynamicInvoke
			// passes one null argument; setters given null never register, so the list is not
			// changed during the loop, which List enumeration requires.
			foreach (var d in m_PropertyDestroyers)
			{
				d.DynamicInvoke(new object[] { null });
			}
			// Runs only after every slot is emptied, so child view models are disposed before the
			// holder is reset.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}
		
		private void FinalizeMembers()
		{
		}
		
		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose an update to the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
				global::System.GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
				global::System.GC.KeepAlive(this);
			}
		}
		
		private event global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute]
		protected virtual void raise_PropertyChanged(global::System.Object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
		{
			// The local copy means a handler removed on another thread after the null check cannot
			// cause a null dereference here.
			var handler = m_PropertyChanged;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
		public virtual void RaisePropertyChanged(global::System.String propertyName)
		{
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public virtual event global::System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
				global::System.GC.KeepAlive(this);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
				global::System.GC.KeepAlive(this);
			}
		}
		
		private event global::System.EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute]
		protected virtual void raise_ErrorsChanged(global::System.Object value0,global::System.ComponentModel.DataErrorsChangedEventArgs value1)
		{
			var handler = m_ErrorsChanged;
			
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
	public void RaiseErrorsChanged(global::System.String propertyName)
		{
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// 内部で利用するのみ。
		/// プロパティを作成する場合は、EditableDoubleViewModelのようなViewModelを使用すること。
		/// </summary>
		public unsafe global::IXformRollManager* RawNativeModel
		{
			// The finally keeps this instance alive until the pointer has been fetched from the
			// holder.
			get
			{
			    try {
			        return m_spNativeModel.GetNativeRollManager();
			    } finally {
			        global::System.GC.KeepAlive(this);
			    }
			}
		}
		
		///<summary>
///指定した EditableBoolViewModel のライフサイクルを、このインスタンスのライフサイクルに
///一致させます。設定したインスタンスは、このインスタンスの Dispose で深い Dispose を
///呼び出されます。
///</summary>
protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
{
	// Each call appends, so a slot assigned several non-null values appears several times; at
	// disposal the later entries find the slot already null and do nothing.
	this.m_PropertyDestroyers.Add(setter);
	global::System.GC.KeepAlive(this);
}
		
		
		
		
		///<summary>
///指定した EditableDoubleViewModel のライフサイクルを、このインスタンスのライフサイクルに
///一致させます。設定したインスタンスは、このインスタンスの Dispose で深い Dispose を
///呼び出されます。
///</summary>
protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter)
{
	this.m_PropertyDestroyers.Add(setter);
	global::System.GC.KeepAlive(this);
}

		
		
		
		///<summary>
///指定した EditableIntViewModel のライフサイクルを、このインスタンスのライフサイクルに
///一致させます。設定したインスタンスは、このインスタンスの Dispose で深い Dispose を
///呼び出されます。
///</summary>
protected void RegisterIntPropertyDestroyer(System.Action<EditableIntViewModel> setter)
{
	this.m_PropertyDestroyers.Add(setter);
	global::System.GC.KeepAlive(this);
}

		
		
		protected void RegisterCommandDestroyer(global::System.Action<System.Windows.Input.ICommand> setter)
		{
			// Combine with a null field returns just the new setter, so the first registration
			// needs no special case.
			this.m_CommandDestroyer = (global::System.Action<System.Windows.Input.ICommand>)global::System.Delegate.Combine(this.m_CommandDestroyer, setter);
			global::System.GC.KeepAlive(this);
		}
		
		
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DestroyMembers();
				}
				finally
				{
					try
					{
						this.m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{
							
						}
					}
				}
			}
		}
		
		/// <summary>
		/// SuppressFinalize follows Dispose(true) so the runtime does not finalize an already
		/// released instance.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}

		public bool HasErrors
		{
			get
			{
				// Always false, and GetErrors returns an empty sequence for every name, including
				// null.
				return false;
			}
		}

		public global::System.Collections.IEnumerable GetErrors(global::System.String propertyName)
		{
			return global::System.Array.Empty<object>();
		}

		protected readonly global::NativeRollHolder m_spNativeModel;
		
		private readonly global::NativeModelObserver m_spModelObserverImpl;
		private bool m_IsDisposed = false;
		private Action<ICommand> m_CommandDestroyer = null;
		private readonly List<global::System.Delegate> m_PropertyDestroyers = new List<Delegate>();
	}
}
