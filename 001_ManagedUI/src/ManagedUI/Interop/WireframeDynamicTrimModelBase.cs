using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  #region WireframeDynamicTrimModelBase

  /// <summary>
  /// View model base class wrapping the native dynamic trim manager,
  /// providing property change, error change and IDisposable support.
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class WireframeDynamicTrimModelBase : IViewModelBase, IDisposable
  {
    #region Constants
    public static string IsInvalidPropertyName;
    /// <summary>
    /// Static and unassigned here, so null unless set elsewhere.
    /// </summary>
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
    #endregion

    #region Events
    /// <summary>
    /// Occurs when a property has changed.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the PropertyChanged event.
    /// </summary>
    protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // A local copy so an unsubscribe between the null check and the call cannot cause a null
      // reference.
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if (handler != null)
        handler(sender, e);
    }

    /// <summary>
    /// Raises the PropertyChanged event for the named property.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Occurs when the validation errors have changed for a property.
    /// </summary>
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    /// <summary>
    /// Raises the ErrorsChanged event.
    /// </summary>
    protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      // The same local copy as OnPropertyChanged.
      EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
      if (handler != null)
        handler(sender, e);
    }

    /// <summary>
    /// Raises the ErrorsChanged event for the named property.
    /// </summary>
    public void RaiseErrorsChanged(string propertyName)
    {
      OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #endregion

    #region Fields
    /// <summary>
    /// Disposed last so DestroyModel and the observer can still reach the native model.
    /// </summary>
    protected readonly global::WireframeDynamicTrimManagerHandle m_spNativeModel;
    protected unsafe global::IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    /// <summary>
    /// Watches m_spNativeModel, so it must be disposed before the model.
    /// </summary>
    private readonly global::WireframeDynamicTrimObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void DestroyModel()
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

    #region Properties
    /// <summary>
    /// Gets the unmanaged native model.
    /// </summary>
    [Browsable(false)]
    public unsafe global::IWireframeDynamicTrimManager* RawNativeModel
    {
      get
      {
        // Fails once the handle's storage is released.
        var nativeModel = m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return nativeModel;
      }
    }
    #endregion

    #region Methods
    // Add a destroyer for this property
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Checks the invocation list so the same destroyer is never added twice and runs only once.
      bool alreadyRegistered = m_PropertyDestroyer != null
        && Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) != -1;
      if (!alreadyRegistered)
        m_PropertyDestroyer += destroyer;
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The finalizer path releases nothing; the handles take care of their own finalization.
      if (!disposing)
        return;

      try
      {
        // Model teardown first, then the observer, then the native model; nested finally blocks
        // keep later steps running if earlier ones throw.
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

    /// <summary>
    /// Not guarded against repeat calls; each call runs the full teardown again.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion
  }
  #endregion
}
