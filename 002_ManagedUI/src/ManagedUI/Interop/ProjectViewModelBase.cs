/*
 * Uses the same notification and teardown scheme as NativeModelViewModelBase3, but bound to a
 * native project manager. RawNativeModel yields the IXformProjectManager* read from a
 * NativeProjectManagerHandle, and a NativeObserverHandle4 is released alongside it. Derived
 * setters register destroyers, and Dispose(true) calls each with null through DtorCoreImpl, resets
 * the project manager handle, and then disposes the observer and the handle. Two extra register
 * methods let plane-selection and entity-reference collection properties join the same destroyer
 * list.
 */
namespace ManagedUI.Interop
{
  [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
  public partial class ProjectViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
  {
    private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// Add and remove lock on the instance, so subscriptions made at the same time from different
    /// threads are not lost.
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
    /// Invokes a local copy of the delegate; the handlers run synchronously on the raising thread,
    /// in subscription order.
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
    protected readonly global::NativeProjectManagerHandle m_spNativeModel;
    private readonly global::NativeObserverHandle4 m_spModelObserverImpl;
    private bool m_IsDisposed;
    private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
    private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Reports no validation errors: HasErrors is constant false, so ErrorsChanged listeners find
    /// no errors whatever property name is raised.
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
    /// Reads the first slot of the handle's native block through GetNativeProjectManager; the
    /// result is valid only until Dispose frees that block.
    /// </summary>
    public unsafe global::IXformProjectManager* RawNativeModel
    {
      get
      {
        global::IXformProjectManager* value = m_spNativeModel.GetNativeProjectManager();
        global::System.GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// The destroyers run before the handle reset, so setters that dispose old wrappers do so while
    /// the project manager is still set. The reset happens here, and the block itself is freed
    /// later by m_spNativeModel.Dispose in Dispose(bool).
    /// </summary>
    private unsafe void DtorCoreImpl()
    {
      if (m_CommandDestroyer != null) {
          m_CommandDestroyer(null);
          m_CommandDestroyer = null;
      }
      // DynamicInvoke binds the null argument to whatever parameter type the stored Action has, so
      // one loop serves the bool, int, double, plane-selection and entity-reference setters.
      foreach (var destroyer in m_PropertyDestroyers) {
          destroyer.DynamicInvoke(new object[] { null });
      }
      m_spNativeModel.reset();
      if (!m_IsDisposed) {
          m_IsDisposed = true;
      }
    }
    /// <summary>
    /// Registering the same property more than once is tolerated: after the first null call the
    /// field is null, and further calls change nothing.
    /// </summary>
    protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter)
    {
      m_CommandDestroyer += setter;
      global::System.GC.KeepAlive(this);
    }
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
    /// <summary>
    /// Plane-selection and entity-reference setters share the list with the value wrappers, so they
    /// are nulled in the same registration order.
    /// </summary>
    protected void RegisterPlaneSelectionDestroyer(global::System.Action<MCCoreBase.Interop.Planes.PlaneSelectionViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      global::System.GC.KeepAlive(this);
    }
    protected void RegisterEntityReferenceCollectionDestroyer(global::System.Action<ManagedUI.Interop.EntityReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      global::System.GC.KeepAlive(this);
    }
    protected ProjectViewModelBase()
    {
      m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
    }
    /// <summary>
    /// Only the disposing path does any work. Once this method is entered with true, the nested
    /// try/finally makes sure the observer and model handles are each disposed, even if an earlier
    /// step throws.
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
    /// <summary>
    /// Runs the full teardown and then SuppressFinalize; KeepAlive keeps the instance reachable
    /// until both have returned.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
      global::System.GC.KeepAlive(this);
    }
  }
}
