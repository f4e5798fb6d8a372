/*
 * Base for view models that wrap one native model pointer. It holds handles for the model and an
 * observer, implements the property-change and data-error events, and keeps the destroyer
 * delegates that derived setters register. Dispose(true) runs CleanUp, which invokes every
 * destroyer with null so each derived property clears and disposes its value, then resets the
 * native model before both handles are disposed. Validation is fixed at no errors: HasErrors is
 * false and GetErrors returns an empty sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ObservableModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly global::NativeModelHandle2 m_spNativeModel;
		private readonly global::NativeObserverHandle2 m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Holds delegates of differing Action&lt;T&gt; types, which is why CleanUp calls them with
		/// DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		public unsafe ObservableModel(global::IWireframeBreakManyPiecesManager* nativeModel)
		{
			m_spNativeModel = new global::NativeModelHandle2(nativeModel);
			m_spModelObserverImpl = new global::NativeObserverHandle2();
			m_PropertyDestroyers = new List<Delegate>();
		}

		public bool HasErrors
		{
			get
			{
				return false;
			}
		}

		public IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}

		private void CleanUp()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Invokes the combined command setters with null. Setters skip registration for
				// null, so neither the destroyer nor the property list changes during these calls,
				// and the foreach below never meets a modified collection.
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate destroyer in m_PropertyDestroyers)
			{
				destroyer.DynamicInvoke(new object[] { null });
			}
			// The model is reset only after every property has released its wrapper.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a combined handler.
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

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying to a local keeps a concurrent remove from emptying the field between the
			// null test and the call.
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
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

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

		public unsafe global::IWireframeBreakManyPiecesManager* RawNativeModel
		{
			get
			{
				// GC.KeepAlive keeps this object, and so its handle, reachable until the pointer
				// has been read.
				global::IWireframeBreakManyPiecesManager* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Commands combine into one multicast delegate, while property setters go into a list.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanUp();
				}
				finally
				{
					// The nested finally blocks dispose the observer and then the model handle
					// even if CleanUp or the observer throws. Dispose(false) does nothing at this
					// level.
					try
					{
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
