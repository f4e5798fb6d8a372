/*
 * Root of the trim-to-entities view models. It owns a handle to the native trim-to-entities
 * manager and a trim observer handle, forwards PropertyChanged and ErrorsChanged to bindings, and
 * collects property destroyers in one multicast delegate. Dispose(true) runs the destroyers once,
 * then releases the observer handle and finally the manager handle, each step in its own finally
 * block. Dispose(false) does nothing here.
 */
using MCCoreBase.ViewModels;
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
  /// <summary />
  [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class TrimToEntitiesNativeViewModelBase : IViewModelBase, IDisposable
  {
    /// <summary />
    public static string? IsInvalidPropertyName;

    /// <summary />
    public static string? ErrorSeverity;

    /// <summary />
    public static string? WarningSeverity;

    /// <summary />
    public static string? InformationSeverity;

    /// <summary />
    protected readonly TrimToEntitiesManagerHandle m_spNativeModel;

    /// <summary />
    protected unsafe IObservableModelProxy* m_pModelProxy;

    /// <summary />
    protected bool m_InPropertyDestroyer;

    readonly TrimObserverHandle m_spModelObserver;

    bool m_IsDisposed;

    /// <summary>
    /// Null when no destroyer is registered or once the chain has been invoked.
    /// </summary>
    Action? m_PropertyDestroyer;

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    void DestroyBaseProperties()
    {
      // The field is cleared before invocation, so any re-entrant call during a destroyer finds
      // nothing left to run.
      Action? destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
        m_IsDisposed = true;
    }

    /// <summary />
    public virtual event PropertyChangedEventHandler? PropertyChanged;

    /// <summary />
    public virtual void RaisePropertyChanged(string? propertyName)
      => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary />
    public virtual event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary />
    public void RaiseErrorsChanged(string? propertyName)
      => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

    /// <summary />
    [Browsable(false)]
    public unsafe global::IWireframeTrimToEntitiesManager* RawNativeModel => m_spNativeModel.GetModel();

    /// <summary />
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // A destroyer already present by delegate equality is not appended, so each one runs at most
      // once per chain.
      if ((Action?)m_PropertyDestroyer == null
        || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        m_PropertyDestroyer += destroyer;
    }

    /// <summary>
    ///  Implements the derived class protected destructor.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Destroyers run while the observer and manager handles are still valid; a throw here
          // does not stop the handle releases that follow.
          DestroyBaseProperties();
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
            finally { }
          }
        }
      }
    }

    /// <summary />
    public void Dispose()
    {
      // Runs the full managed cleanup chain from the most derived override down, then tells the GC
      // no finalizer call is needed.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
