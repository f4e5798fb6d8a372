/*
 * Gives native-backed view models their binding plumbing. It provides PropertyChanged and
 * ErrorsChanged events with locked add/remove and snapshot-then-invoke raising, a wrapper around
 * the native model pointer that RawNativeModel reads, and a registry of property destroyers.
 * Dispose(true) runs the destroyers first, then disposes the model observer, and last the native
 * wrapper. Each step is nested in a finally block, so later steps still run if an earlier one
 * throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#nullable disable
namespace ManagedUI.Interop
{
  /// <summary>Base View model type.</summary>
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeBackedViewModelBase : IViewModelBase, IDisposable
  {
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// RawNativeModel reads through this wrapper on every access, and it is the last object
    /// Dispose(true) releases. Handlers reacting to destroyer notices can therefore still read
    /// native-backed properties.
    /// </summary>
    protected readonly NativeXformTranslateManager m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    private readonly NativeModelObserver3 m_spModelObserver;
    private bool m_IsDisposed;
    /// <summary>
    /// A multicast delegate of cleanup actions in registration order. It is null until the first
    /// registration, and null again once DisposeManaged has taken it.
    /// </summary>
    private Action m_PropertyDestroyer;

    public unsafe NativeBackedViewModelBase(IXformTranslateManager* nativeModel)
    {
      this.m_spNativeModel = new NativeXformTranslateManager(nativeModel);
      this.m_spModelObserver = new NativeModelObserver3();
    }

    /// <summary>Event fired when a property in the model changes.</summary>
    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance for add and remove, so two concurrent subscriptions
      // cannot overwrite each other's Delegate.Combine result.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(this.m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(this.m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // The field is read once, so a concurrent remove cannot null it between the check and the
      // call.
      PropertyChangedEventHandler handler = this.m_PropertyChanged;
      if (handler == null)
        return;
      handler((object) value0, value1);
    }

    /// <summary>Raise the PropertyChanged event for the named property.</summary>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      // Always passes this view model as the sender, whichever derived class raises the notice.
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Event fired when validation errors change due to model changes.</summary>
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
      if (handler == null)
        return;
      handler((object) value0, value1);
    }

    /// <summary>Raise errors changed event.</summary>
    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    [Browsable(false)]
    public unsafe IXformTranslateManager* RawNativeModel => this.m_spNativeModel.GetNativeManager();

    protected void RegisterPropertyDestroyer(System.Action destroyer)
    {
      // Delegate equality compares target and method, so registering the same instance method
      // twice keeps only the first. For example, calling this twice with DestroyXProperty adds one
      // entry.
      if (this.m_PropertyDestroyer != null && Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), (Delegate) destroyer) != -1)
        return;
      this.m_PropertyDestroyer = (System.Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
      GC.KeepAlive(this);
    }

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void DisposeManaged()
    {
      // The field is cleared before invoking, so a second Dispose finds null and runs nothing. If
      // one destroyer throws, the remaining ones are skipped and are never retried.
      Action destroyer = this.m_PropertyDestroyer;
      this.m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only the disposing path does any work; Dispose(false) releases nothing in this class.
      if (disposing)
      {
        try
        {
          this.DisposeManaged();
        }
        finally
        {
          try
          {
            this.m_spModelObserver.Dispose();
          }
          finally
          {
            try
            {
              this.m_spNativeModel.Dispose();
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
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
