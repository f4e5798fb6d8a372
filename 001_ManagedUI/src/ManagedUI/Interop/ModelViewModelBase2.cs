/*
 * Base for view models that wrap a native facet color manager. It keeps the native pointer in a
 * handle, owns a model observer handle, raises PropertyChanged and ErrorsChanged, and runs a chain
 * of property destroyers on disposal. Derived classes register one destroy method per property
 * with RegisterPropertyDestroyer. Dispose(true) runs that chain, then disposes the observer and
 * then the native model handle, each step inside a finally so that a throwing step does not skip
 * the later ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class ModelViewModelBase2 : IViewModelBase, IDisposable
  {
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly MeshFacetColorManagerHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Derived destroy methods set this to true before they clear a property.
    /// </summary>
    protected bool m_InPropertyDestroyer;
    private readonly ModelObserverHandle13 m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    public unsafe ModelViewModelBase2(IMeshModifyFacetColorManager* nativeModel)
    {
      m_spNativeModel = new MeshFacetColorManagerHandle(nativeModel);
      m_spModelObserver = new ModelObserverHandle13();
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls do not
      // lose a handler.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.m_PropertyChanged += value;
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.m_PropertyChanged -= value;
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Copying to a local means a handler removed after the null check cannot cause a call
      // through null.
      PropertyChangedEventHandler handler = this.m_PropertyChanged;
      if (handler != null)
        handler(sender, e);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.m_ErrorsChanged += value;
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.m_ErrorsChanged -= value;
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
      if (handler != null)
        handler(sender, e);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    [Browsable(false)]
    public unsafe IMeshModifyFacetColorManager* RawNativeModel
    {
      get
      {
        IMeshModifyFacetColorManager* model = this.m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return model;
      }
    }

    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Delegate equality compares target and method, so the same method registered twice on the
      // same instance leaves one entry; DestroyOKCommandProperty registered twice runs once.
      if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        this.m_PropertyDestroyer += destroyer;
      GC.KeepAlive(this);
    }

    /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
    private void OnDispose()
    {
      Action destroyer = m_PropertyDestroyer;
      // The chain is detached before it runs, so a second dispose finds null and runs nothing.
      // Handlers run in registration order, and one that throws stops the rest.
      m_PropertyDestroyer = null;
      destroyer?.Invoke();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.OnDispose();
        }
        finally
        {
          // The observer and the native model handle are disposed even if a destroyer throws; the
          // native model goes last, after the commands that call into it have been destroyed.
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
      else
      {
        // The finalizer path touches no handles here.
        GC.KeepAlive(this);
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
