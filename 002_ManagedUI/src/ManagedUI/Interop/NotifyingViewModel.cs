/*
 * View model base over a native IEditableTrimMethod. It keeps the pointer in a
 * NativeTrimMethodOwner and allocates an observer block through NativeModelObserverOwner. Its
 * property-change and data-error events lock the instance in add and remove. Subclasses register
 * setter delegates for their commands with RegisterCommandDestroyer. Dispose(true) calls them all
 * with null, resets the pointer owner, then disposes the observer owner and finally the pointer
 * owner. The finalizer's Dispose(false) does nothing here, leaving native memory to the owners'
 * own finalizers.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NotifyingViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::NativeTrimMethodOwner m_spNativeModel;
    private readonly global::NativeModelObserverOwner m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;

    public unsafe NotifyingViewModel(global::IWireframeDynamicTrimManager.IEditableTrimMethod* nativeModel)
    {
      m_spNativeModel = new global::NativeTrimMethodOwner(nativeModel);
      m_spModelObserverImpl = new global::NativeModelObserverOwner();
      m_PropertyDestroyers = new List<Delegate>();
    }

    public System.Collections.IEnumerable GetErrors(string propertyName)
    {
      return Array.Empty<object>();
    }

    ~NotifyingViewModel()
    {
      Dispose(false);
    }

    private void ReleaseNativeModel()
    {
      // Copying to a local and nulling the field afterwards means each registered command setter
      // runs once. With null, a setter stores null, raises its change notice and disposes the
      // command it held.
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        commandDestroyer(null);
        m_CommandDestroyer = null;
      }
      foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
      {
        // Unlike the command delegate, this list is not cleared after the loop.
        propertyDestroyer.DynamicInvoke(new object[] { null });
      }
      // Resets the pointer owner only after all setters have run, so children released by the
      // setters do so while the handle is still set.
      m_spNativeModel.reset();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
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
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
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

    /// <summary>
    /// A get-only auto-property with no initializer, so it reads false unless a subclass overrides
    /// it.
    /// </summary>
    public virtual bool HasErrors { get; }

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

    [SpecialName]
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

    /// <summary>
    /// Reads the handle from the owner on every access. GC.KeepAlive keeps this object, and so its
    /// owner, from being finalized before the read completes.
    /// </summary>
    public unsafe global::IWireframeDynamicTrimManager.IEditableTrimMethod* RawNativeModel
    {
      get
      {
        global::IWireframeDynamicTrimManager.IEditableTrimMethod* nativeModel = m_spNativeModel.GetHandle();
        GC.KeepAlive(this);
        return nativeModel;
      }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Delegate.Combine with a null field returns the setter itself. Later calls append, so the
      // same setter registered twice runs twice on release.
      m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // The nested finally blocks make sure the observer owner and then the pointer owner are
        // disposed even if a setter or reset throws.
        try
        {
          ReleaseNativeModel();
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
      // Stops the finalizer from running Dispose(false) after a full dispose.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
