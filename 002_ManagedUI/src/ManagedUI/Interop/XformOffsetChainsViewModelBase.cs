using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The base of this part's copy of the Xform offset chains dialog, which no file of the part
	/// holds. It keeps the manager's handle and model observer (the offset chains handles of
	/// ManagedUI.001), raises property changes, and on Dispose clears the registered commands and
	/// editable values before it releases the manager. RegisterBoolPropertyDestroyer,
	/// RegisterIntPropertyDestroyer and RegisterDoublePropertyDestroyer register the destroyers of
	/// the bool, int and double values.
	/// </summary>
	public class XformOffsetChainsViewModelBase : INotifyPropertyChanged, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		protected readonly global::NativeModelHandle9 m_spNativeModel;

		private readonly global::NativeObserverHandle6 m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			m_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public unsafe global::IXformOffsetChainsManager* RawNativeModel
		{
			get
			{
				global::IXformOffsetChainsManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		}

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Action<ICommand> commandDestroyer = m_CommandDestroyer;
					m_CommandDestroyer = null;
					commandDestroyer?.Invoke(null);
					foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
					{
						propertyDestroyer.DynamicInvoke(new object[] { null });
					}
					m_PropertyDestroyers.Clear();
					m_spNativeModel.reset();
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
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
		}
	}
}
