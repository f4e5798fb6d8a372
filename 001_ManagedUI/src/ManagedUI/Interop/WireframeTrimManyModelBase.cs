using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace ManagedUI.Interop
{
  #region WireframeTrimManyModelBase

  /// <summary>
  /// View model base class wrapping the native trim many manager,
  /// providing property change, error change and IDisposable support.
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class WireframeTrimManyModelBase : IViewModelBase, IDisposable
  {
    #region Constants
    /// <summary>
    /// Gets the property name that indicates this object is invalid, if any one
    /// of its properties is invalid.
    /// </summary>
    public static string IsInvalidPropertyName;
    /// <summary>
    /// Static and left unassigned here, so these read as null unless set elsewhere.
    /// </summary>
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
    #endregion
    #region Events

    #region PropertyChanged
    /// <summary>
    /// Occurs when a property has changed.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the PropertyChanged event.
    /// </summary>
    /// <param name="sender">The sender to pass.</param>
    /// <param name="e">The arguments to pass.</param>
    protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Copies the delegate first so a handler unsubscribing on another thread cannot null it
      // between the check and the call.
      PropertyChangedEventHandler eh = this.PropertyChanged;
      if (eh != null)
        eh(sender, e);
    }

    /// <summary>
    /// Raises the PropertyChanged event for the named property.
    /// </summary> 
    /// <param name="propertyName">
    /// Thename of the property that has changed.
    /// </param>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    #region Errors Changed
    /// <summary>
    /// Occurs when the validation errors have changed for a field (property).
    /// The field (property) is specified.
    /// </summary>
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;     
          
    /// <summary>
    /// Raises the ErrorsChanged event.
    /// </summary>
    /// <param name="sender">The sender to pass.</param>
    /// <param name="e">The arguments to pass.</param>
    protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      // Same local copy as OnPropertyChanged, for the same reason.
      EventHandler<DataErrorsChangedEventArgs> eh = this.ErrorsChanged;
      if (eh != null)
        eh(sender, e);
    }

    /// <summary>
    /// Raises the ErrorsChanged event for the named property.
    /// </summary> 
    /// <param name="propertyName">
    /// The name of the property that has changed;
    /// can be set to null or an empty string to indicate the entire entity has changed.
    /// </param>
    public void RaiseErrorsChanged(string propertyName)
    { 
      OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #endregion
    #endregion

    #region Fields

    /// <summary>
    /// Owns the native manager; disposed last in Dispose so the observer and DestroyModel can still
    /// reach it.
    /// </summary>
    protected readonly global::WireframeTrimManyManagerHandle m_spNativeModel;
    protected unsafe global::IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Set to true by every property destroyer before it raises its change notification.
    /// </summary>
    protected bool m_InPropertyDestroyer;
    private readonly global::WireframeTrimManyObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    #endregion

    #region Properties

    /// <summary>
    /// Gets the unmanaged native model.
    /// </summary>
    [Browsable(false)]
    public unsafe global::IWireframeTrimManyManager* RawNativeModel
    {
      get
      {
        // Throws once the handle's storage is released; do not read this after Dispose.
        var intermediate = m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return intermediate;
      }
    }
    #endregion

    #region Methods
    #region PropertyDestroyer
    // Add a destroyer for this property
    private Action m_PropertyDestroyer;
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Skips a destroyer already in the invocation list, so registering the same method twice
      // does not make it run twice.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        m_PropertyDestroyer += destroyer;
      GC.KeepAlive(this);
    }

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void DestroyModel()
    {
      Action destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
        m_IsDisposed = true;
    }
    #endregion

    #region IDisposable members
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Order matters: model teardown first, then the observer, then the native model it
          // watches; the nested finally blocks keep every later step running if an earlier one
          // throws.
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
            // The native model goes last because the observer is attached to it.
            m_spNativeModel.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Dispose(true) can run more than once; nothing here guards against repeat calls.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

    #endregion
  }
  #endregion
}
