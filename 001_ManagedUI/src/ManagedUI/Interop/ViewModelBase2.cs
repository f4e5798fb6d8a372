/*
 * Base for view models that wrap a native model. It keeps the native pointer in a
 * NativeModelHandle, raises PropertyChanged and ErrorsChanged, and collects property destroyers
 * into one multicast delegate. Derived classes call RegisterPropertyDestroyer as they create each
 * wrapped property. Dispose(true) then runs the destroyers in registration order and frees the
 * model observer handle and the native model handle.
 */
#region Used Namespaces
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::System.Windows;
    using global::System.Windows.Input;
    using global::System.Xml;
#endregion

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ViewModelBase2 : IViewModelBase, IDisposable
  {
    public static string IsInvalidPropertyName;

    public static string ErrorSeverity;

    public static string WarningSeverity;

    public static string InformationSeverity;

    /// <summary>
    /// Backing delegate for PropertyChanged; null until the first handler subscribes.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    protected readonly global::NativeModelHandle m_spNativeModel;

    protected unsafe IObservableModelProxy* m_pModelProxy;

    /// <summary>
    /// Each destroyer sets this to true before it raises PropertyChanged; nothing here resets it.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    private readonly ModelObserverHandle2 m_spModelObserver;

    private bool m_IsDisposed;

    /// <summary>
    /// Multicast chain of registered destroyers, emptied by DestroyModel.
    /// </summary>
    private Action m_PropertyDestroyer;

    /// <summary>
    /// The handle allocates its own slot and stores nativeModel there; RawNativeModel reads it
    /// back.
    /// </summary>
    public unsafe ViewModelBase2(IMeshSmoothAreaManager* nativeModel)
    {
      m_spNativeModel = new global::NativeModelHandle(nativeModel);
      m_spModelObserver = new ModelObserverHandle2();
    }

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void DestroyModel()
    {
      // The chain is copied to a local and the field cleared before invoking, so a second call
      // finds nothing to run, and a destroyer registered during teardown lands in a new chain that
      // this call skips. A multicast call runs destroyers in registration order and stops at the
      // first one that throws.
      Action destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
        m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks this instance around each add and remove, so subscriptions made at the
      // same time on different threads do not lose each other's handlers.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // The local copy means a handler removed on another thread after the null check is still
      // called once instead of causing a NullReferenceException.
      PropertyChangedEventHandler handler = m_PropertyChanged;
      if (handler != null)
        handler(sender, e);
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
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
      if (handler != null)
        handler(sender, e);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    [Browsable(false)]
    public unsafe IMeshSmoothAreaManager* RawNativeModel
    {
      get
      {
        // Reads the pointer stored in the handle's slot, which stays valid only until Dispose
        // frees that slot.
        IMeshSmoothAreaManager* m = m_spNativeModel.GetModel();
        GC.KeepAlive(this);
        return m;
      }
    }

    /// <summary>
    /// Delegates compare equal by target and method, so registering the same method on the same
    /// instance twice adds it only once; with an empty chain the first destroyer is always added.
    /// Example: registering A, B, A leaves the chain A, B.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), (object) destroyer) == -1)
        m_PropertyDestroyer += destroyer;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Destroyers run first, while the native model is still reachable, then the observer handle is
    /// disposed, then the model handle; nested finally blocks keep the later steps running if an
    /// earlier one throws. With disposing false this method does nothing.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          DestroyModel();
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

    /// <summary>
    /// Runs managed teardown, then GC.SuppressFinalize takes the object off the finalization queue.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
