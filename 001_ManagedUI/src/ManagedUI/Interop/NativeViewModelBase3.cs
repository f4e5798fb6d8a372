/*
 * Root of the trim-method editor view models. It owns the native model handle and a model observer
 * handle, raises PropertyChanged and ErrorsChanged for bindings, and keeps a multicast delegate of
 * property destroyers. Derived classes register destroyers, and Dispose(true) invokes them all
 * once, then disposes the observer handle and finally the native model handle. Dispose() runs that
 * path and suppresses finalization, while Dispose(false) does nothing at this level.
 */
using MCCoreBase.ViewModels;
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
  /// <summary />
  [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NativeViewModelBase3 : IViewModelBase, IDisposable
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
    protected readonly WireframeEditableTrimMethodHandle m_spNativeModel;

    /// <summary />
    protected unsafe IObservableModelProxy* m_pModelProxy;

    /// <summary />
    protected bool m_InPropertyDestroyer;

    readonly WireframeEditableTrimMethodObserverHandle m_spModelObserver;

    bool m_IsDisposed;

    /// <summary>
    /// Multicast chain of destroyers; null when none are registered or after the chain has run.
    /// </summary>
    Action? m_PropertyDestroyer;

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void DestroyBaseProperties()
    {
      // The chain is detached before it is invoked, so a destroyer that re-enters disposal or
      // registers again cannot run the same set twice.
      Action? destroyer = m_PropertyDestroyer;
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    /// <summary />
    public virtual event PropertyChangedEventHandler? PropertyChanged;

    /// <summary />
    public virtual void RaisePropertyChanged(string? propertyName)
      => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary />
    public virtual bool HasErrors { get; }

    /// <summary />
    public virtual event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary />
    public void RaiseErrorsChanged(string? propertyName)
      => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

    /// <summary />
    public bool IsInvalid { get; }

    /// <summary />
    [Browsable(false)]
    public unsafe global::IWireframeDynamicTrimManager.IEditableTrimMethod* RawNativeModel => m_spNativeModel.GetEditableTrimMethod();

    /// <summary />
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Duplicates are skipped: a delegate equal to one already in the list, meaning the same
      // target and method, is not added again, so registering one destroyer twice still runs it
      // once.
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
          // Properties are torn down first, while the observer and native model are still alive;
          // each later release sits in a finally block so it still runs if a destroyer throws.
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
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }
}
