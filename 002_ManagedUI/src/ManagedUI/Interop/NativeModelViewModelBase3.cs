/*
 * Base for view models backed by a native offset entity manager. It implements property-change and
 * data-error notification, exposes the native object as a raw pointer, and owns the teardown of
 * everything derived classes attach. Derived setters register destroyer callbacks here.
 * Dispose(true) runs DtorCoreImpl, which calls every command destroyer and property destroyer with
 * null and resets the native model handle; then the observer and model handles are disposed in
 * nested finally blocks. Dispose(false) does nothing.
 */
namespace ManagedUI.Interop
{
  [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
  public partial class NativeModelViewModelBase3 : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
  {
    private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// The synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
    /// calls cannot lose a handler while the delegate is rebuilt.
    /// </summary>
    public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
      global::System.GC.KeepAlive(this);
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
      global::System.GC.KeepAlive(this);
    }
    }
    /// <summary>
    /// Copies the field to a local first, so a handler removed on another thread between the null
    /// check and the call cannot turn the call into a null dereference.
    /// </summary>
    protected virtual void raise_PropertyChanged(global::System.Object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
      if (handler != null) {
          handler(value0, value1);
      }
    }
    public virtual void RaisePropertyChanged(string propertyName)
    {
      raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
      global::System.GC.KeepAlive(this);
    }
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
      global::System.GC.KeepAlive(this);
    }
    }
    protected virtual void raise_ErrorsChanged(global::System.Object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
    {
      global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
      if (handler != null) {
          handler(value0, value1);
      }
    }
    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    protected readonly global::EntityManagerHandle m_spNativeModel;
    private readonly global::NativeResourceHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
    private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Reports no errors: HasErrors is always false, and GetErrors returns an empty array for any
    /// name, including null.
    /// </summary>
    public bool HasErrors
    {
      get
      {
        return false;
      }
    }

    public global::System.Collections.IEnumerable GetErrors(string propertyName)
    {
      return global::System.Array.Empty<object>();
    }
    /// <summary>
    /// Reads the pointer held by the model handle; KeepAlive keeps this instance reachable until
    /// the read has finished. The pointer is only meaningful before Dispose resets and releases the
    /// handle.
    /// </summary>
    public unsafe global::IXformOffsetEntityManager* RawNativeModel
    {
      get
      {
        global::IXformOffsetEntityManager* value = m_spNativeModel.GetEntityManager();
        global::System.GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// The order is commands first, then property wrappers, then the native reset. Each destroyer
    /// calls a property setter with null, so the bound view sees every property go null and the old
    /// objects are disposed before the native model behind them is reset. DynamicInvoke wraps any
    /// exception from a setter in TargetInvocationException, which ends the loop before the reset.
    /// </summary>
    private unsafe void DtorCoreImpl()
    {
      if (m_CommandDestroyer != null) {
          // One multicast call reaches every registered command setter.
          m_CommandDestroyer(null);
          m_CommandDestroyer = null;
      }
      foreach (var destroyer in m_PropertyDestroyers) {
          destroyer.DynamicInvoke(new object[] { null });
      }
      m_spNativeModel.reset();
      if (!m_IsDisposed) {
          m_IsDisposed = true;
      }
    }
    /// <summary>
    /// Combines each setter into a single multicast delegate. A property assigned twice appears
    /// twice, which does no harm because the second null assignment does nothing.
    /// </summary>
    protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter)
    {
      m_CommandDestroyer += setter;
      global::System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The three typed register methods all append to one List&lt;Delegate&gt;. Callers keep a
    /// typed signature, while DtorCoreImpl handles every entry the same way.
    /// </summary>
    protected void RegisterBoolPropertyDestroyer(global::System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      global::System.GC.KeepAlive(this);
    }
    protected void RegisterDoublePropertyDestroyer(global::System.Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      global::System.GC.KeepAlive(this);
    }
    protected void RegisterIntPropertyDestroyer(global::System.Action<ManagedUI.Interop.EditableIntViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      global::System.GC.KeepAlive(this);
    }
    protected NativeModelViewModelBase3()
    {
      m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
    }
    /// <summary>
    /// The nested finally blocks make the observer and model handles release even if DtorCoreImpl
    /// or the observer disposal throws.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing) {
            try {
                DtorCoreImpl();
            } finally {
                try {
                    m_spModelObserverImpl.Dispose();
                } finally {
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
