using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class MeshCheckModelBase : IViewModelBase, IDisposable
  {
    #region Statics

    /// <summary>
    /// Property name that indicates the property is invalid
    /// </summary>
    public static System.String IsInvalidPropertyName;
    /// <summary>
    /// Severity level indicating an error
    /// </summary>
    public static System.String ErrorSeverity;
    /// <summary>
    /// Severity level indicating a warning
    /// </summary>
    public static System.String WarningSeverity;
    /// <summary>
    /// Severity level indicating more information
    /// </summary>
    public static System.String InformationSeverity;

    #endregion

    #region Members

    /// <summary>
    /// The mesh check model, released last so the observer never outlives it.
    /// </summary>
    protected readonly MeshCheckHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    /// <summary>
    /// Disposed before the model so no observer callbacks reach a released manager.
    /// </summary>
    private readonly MeshCheckObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    #endregion

    public unsafe MeshCheckModelBase(IMeshCheckManager* nativeModel)
    {
      m_spNativeModel = new MeshCheckHandle(nativeModel);
      m_spModelObserver = new MeshCheckObserverHandle();
    }

    #region Implementation of INotifyPropertyChanged
    /// <summary>
    /// Backing delegate, replaced under a lock by add and remove.
    /// </summary>
    private event System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged = null;
    /// <summary>
    /// Combine and Remove return new delegates, so a raiser's copy stays consistent.
    /// </summary>
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { lock (this) { m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value); } GC.KeepAlive(this); } remove { lock (this) { m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value); } GC.KeepAlive(this); } }
    /// <summary>
    /// Raises the PropertyChanged event for the given property.
    /// </summary>
    protected virtual void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1) { System.ComponentModel.PropertyChangedEventHandler evt = m_PropertyChanged; if (evt != null) evt(value0, value1); }
    /// <summary>
    /// Raises the PropertyChanged event for the given property.
    /// </summary>
    /// <param name="propertyName">The name of the property.</param>
    public virtual void RaisePropertyChanged(System.String propertyName)
    {
      // Always reports this instance as the sender.
      raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion

    #region Implementation of INotifyDataErrorInfo
    /// <summary>
    /// Backing delegate for validation changes, guarded like PropertyChanged.
    /// </summary>
    private event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged = null;
    public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged { add { lock (this) { m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value); } GC.KeepAlive(this); } remove { lock (this) { m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value); } GC.KeepAlive(this); } }
    /// <summary>
    /// Raises the ErrorsChanged event for the given property.
    /// </summary>
    protected virtual void raise_ErrorsChanged(System.Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) { System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> evt = m_ErrorsChanged; if (evt != null) evt(value0, value1); }
    /// <summary>
    /// Raises the ErrorsChanged event for the given property.
    /// </summary>
    /// <param name="propertyName">The name of the property.</param>
    public void RaiseErrorsChanged(System.String propertyName)
    {
      // A null or empty name means every property's errors may have changed.
      raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    #endregion

    #region Automatic Members
    /// <summary>
    /// Hidden from property grids, which cannot display a native pointer.
    /// </summary>
    [Browsable(false)]
    public unsafe IMeshCheckManager* RawNativeModel { get { IMeshCheckManager* ret = m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return ret; } }

    #endregion

    #region Destroyer support

    /// <summary>
    /// Call this method to register arbitrary destroyers to ensure items  
    /// get destroyed in a predictable fashion
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Skips destroyers already in the chain, so each one runs once.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        // Registration order decides the order of teardown.
        m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
      }
      GC.KeepAlive(this);
    }

    #endregion

    #region Dispose

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void Dispose_cpp_MeshCheckModelBase()
    {
      Action destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    /// <summary>
    /// Lets corrupted-state exceptions from native code still run the finally releases.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Nothing is released on the finalizer path.
      if (disposing)
      {
        try
        {
          // Native cleanup first, then the observer, then the model; each later step runs even if
          // an earlier one throws.
          Dispose_cpp_MeshCheckModelBase();
        }
        finally
        {
          try
          {
            m_spModelObserver.Dispose();
          }
          finally
          {
            try
            {
              m_spNativeModel.Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Once released explicitly, finalization is skipped.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion
  } // class MeshCheckModelBase
} // namespace
