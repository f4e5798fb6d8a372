/*
 * View model base over a native IWireframeTrimToEntitiesManager. It keeps the native pointer in a
 * NativeTrimEntitiesOwner and allocates an observer block through NativeTrimEntitiesObserverOwner.
 * It implements property-change and data-error notification with locked event accessors.
 * Subclasses register setter delegates for their commands and bool properties. Dispose(true) first
 * calls every setter with null, then resets the native owner, then disposes the observer owner and
 * the native owner, each step in a finally so a throw still lets the later steps run. Errors are
 * never reported: HasErrors is always false and GetErrors is always empty.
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
  public partial class NotifyingTrimEntitiesViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::NativeTrimEntitiesOwner m_spNativeModel;
    private readonly global::NativeTrimEntitiesObserverOwner m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Holds setters for EditableBoolViewModel properties, which are invoked late-bound with null
    /// on release. Unlike the command delegate, this list is never cleared, so a second release
    /// runs them again.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    public unsafe NotifyingTrimEntitiesViewModel(global::IWireframeTrimToEntitiesManager* nativeModel)
    {
      m_spNativeModel = new global::NativeTrimEntitiesOwner(nativeModel);
      m_spModelObserverImpl = new global::NativeTrimEntitiesObserverOwner();
      m_PropertyDestroyers = new List<Delegate>();
    }

    public bool HasErrors
    {
      get
      {
        return false;
      }
    }

    public System.Collections.IEnumerable GetErrors(string propertyName)
    {
      return Array.Empty<object>();
    }

    /// <summary>
    /// Dispose(false) does no work in this class. The native blocks are freed by the owners' own
    /// finalizers.
    /// </summary>
    ~NotifyingTrimEntitiesViewModel()
    {
      Dispose(false);
    }

    private void ReleaseNativeModel()
    {
      // The combined delegate runs every registered command setter in registration order, each
      // with null. Clearing the field afterwards keeps a second release from running them again.
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        commandDestroyer(null);
        m_CommandDestroyer = null;
      }
      foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
      {
        // DynamicInvoke passes a single null argument through reflection. If a setter throws, the
        // exception arrives wrapped in TargetInvocationException and the remaining setters are
        // skipped, though Dispose still frees the owners in its finally blocks.
        propertyDestroyer.DynamicInvoke(new object[] { null });
      }
      // Runs after the setters, so children they dispose still find the native handle in place.
      m_spNativeModel.reset();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent add and remove calls cannot lose each
      // other's handler.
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
      // Reads the field once, so a handler removed on another thread between the null check and
      // the call cannot lead to a call through null.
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

    public unsafe global::IWireframeTrimToEntitiesManager* RawNativeModel
    {
      get
      {
        global::IWireframeTrimToEntitiesManager* nativeModel = m_spNativeModel.GetHandle();
        GC.KeepAlive(this);
        return nativeModel;
      }
    }

    /// <summary>
    /// Accepts only EditableBoolViewModel setters. Add keeps duplicates, so registering the same
    /// setter twice runs it twice.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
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
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
