using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class WireframeJoinModelBase : IViewModelBase, IDisposable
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
    /// The wire-frame join model, disposed last so the observer never outlives it.
    /// </summary>
    protected readonly WireframeJoinHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    /// <summary>
    /// Released before the model so callbacks stop before the manager goes away.
    /// </summary>
    private readonly WireframeJoinObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void Dispose_cpp_WireframeJoinModelBase()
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
    /// Backing delegate; subscriptions change under a lock.
    /// </summary>
    private event System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged = null;
    /// <summary>
    /// Combine and Remove build new delegates, so a copy taken by a raiser stays valid.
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
    /// Backing delegate for validation changes, guarded the same way as PropertyChanged.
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
    /// Hidden from property grids, which cannot show a native pointer.
    /// </summary>
    [Browsable(false)]
    public unsafe IWireframeJoinManager* RawNativeModel { get { IWireframeJoinManager* ret = m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return ret; } }

    #endregion

    #region Destroyer support

    /// <summary>
    /// Call this method to register arbitrary destroyers to ensure items  
    /// get destroyed in a predictable fashion
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Duplicates are skipped, so each destroyer runs at most once per chain.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        // The chain keeps registration order, which fixes the teardown order.
        m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
      }
       GC.KeepAlive(this);
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Allows corrupted-state exceptions from native code to still run the nested finally releases.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The finalizer path releases nothing, since the handle objects may already be gone.
      if (disposing)
      {
        try
        {
          // Teardown order: native-side cleanup, then the observer, then the model, each step
          // still running if an earlier one throws.
          Dispose_cpp_WireframeJoinModelBase();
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
      // Finalization is skipped once resources are released explicitly.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion
  } // class WireframeJoinModelBase
} // namespace
