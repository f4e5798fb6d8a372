using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class AutoCursorModelBase : IViewModelBase, IDisposable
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
    /// Owns the native manager; it is disposed last in Dispose, after the observer, so the observer
    /// never outlives the model it watches.
    /// </summary>
    protected readonly AutoCursorNativeHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    /// <summary>
    /// Observer handle, disposed before the native model so no notification can reach a released
    /// manager.
    /// </summary>
    private readonly RelativeNativeHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void Dispose_cpp_AutoCursorModelBase()
    {
      Action destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    #endregion

    #region Implementation of INotifyPropertyChanged
    /// <summary>
    /// Backing delegate for PropertyChanged; add and remove swap it under a lock so concurrent
    /// subscribers are not lost.
    /// </summary>
    private event System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged = null;
    /// <summary>
    /// Delegate.Combine and Remove return new delegates, so raisers that copied the old value keep
    /// a stable list while subscriptions change.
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
      // The sender is always this instance, whichever subclass raises the change.
      raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion

    #region Implementation of INotifyDataErrorInfo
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
      // A null or empty name is passed through unchanged; WPF reads that as a change to the whole
      // object.
      raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    #endregion

    #region Automatic Members
    /// <summary>
    /// Hidden from property grids because a raw native pointer cannot be shown or edited there.
    /// </summary>
    [Browsable(false)]
    public unsafe IAutoCursorAlongRelativePositionManager* RawNativeModel { get { IAutoCursorAlongRelativePositionManager* ret = m_spNativeModel.GetAutoCursorManager(); GC.KeepAlive(this); return ret; } }

    #endregion

    #region Destroyer support

    /// <summary>
    /// Call this method to register arbitrary destroyers to ensure items  
    /// get destroyed in a predictable fashion
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Skips a destroyer already in the chain, so registering the same delegate twice runs it
      // only once; with no chain yet, any destroyer is added.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        // Destroyers run in registration order when the combined delegate is invoked.
        m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
      }
      // Keeps this object reachable until the chain update completes.
      GC.KeepAlive(this);
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Lets corrupted-state exceptions from native teardown reach this method's finally blocks
    /// instead of ending the process before the handles are released.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only an explicit Dispose releases anything; the finalizer path does nothing here because
      // the handles may already be finalized.
      if (disposing)
      {
        try
        {
          // Native-side teardown runs first; the nested finally blocks still release the observer
          // and then the model if it throws.
          Dispose_cpp_AutoCursorModelBase();
        }
        finally
        {
          try
          {
            // Released before the model so the observer detaches while its target still exists.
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
      // Suppressing finalization after a full dispose avoids a second, finalizer-driven pass.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion
  } // class AutoCursorModelBase
} // namespace
