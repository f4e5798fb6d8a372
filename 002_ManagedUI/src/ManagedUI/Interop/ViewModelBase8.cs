/*
 * Base view model that raises property-change and data-error notices, collects teardown callbacks,
 * and owns a native model and its observer. Explicit disposal runs ReleaseManaged, which calls the
 * registered command and property setters with null, resets the native model and marks the
 * instance. It then disposes the observer and the native model in nested finally blocks, so each
 * step runs even if an earlier one throws.
 */
namespace ManagedUI.Interop;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase8 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly NativeBoundaryMethodModel m_spNativeModel;
    private readonly NativeBoundaryMethodObserver m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Each delegate is called through DynamicInvoke with one null argument, so every entry must
    /// take exactly one parameter that accepts null.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private void ReleaseManaged()
    {
        var commandDestroyer = this.m_CommandDestroyer;
        if (commandDestroyer != null)
        {
            // This multicast call runs every setter added by RegisterCommandDestroyer once, each
            // with null.
            commandDestroyer(null);
            // Clearing the field keeps a second ReleaseManaged from running the command setters
            // again.
            this.m_CommandDestroyer = null;
        }
        foreach (var propertyDestroyer in this.m_PropertyDestroyers)
        {
            propertyDestroyer.DynamicInvoke(new object[] { null });
        }
        this.m_spNativeModel.reset();
        if (!this.m_IsDisposed)
        {
            this.m_IsDisposed = true;
        }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Synchronized locks on the instance, so concurrent subscriptions do not lose updates to
        // the delegate field.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { this.m_PropertyChanged += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { this.m_PropertyChanged -= value; }
    }

    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // The handler is copied to a local so a concurrent unsubscribe between the null check and
        // the call cannot lead to a null invocation.
        var handler = this.m_PropertyChanged;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual bool HasErrors { get; }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { this.m_ErrorsChanged += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { this.m_ErrorsChanged -= value; }
    }

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
        var handler = this.m_ErrorsChanged;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    public System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // Every property name, including null or empty, yields an empty sequence.
        return System.Array.Empty<object>();
    }

    public void RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe global::IFacetSelection.IEditableBrushBoundaryMethod* RawNativeModel
    {
        get
        {
            global::IFacetSelection.IEditableBrushBoundaryMethod* nativeModel = this.m_spNativeModel.GetEditableBoundaryMethod();
            // Keeps this object reachable until the pointer has been read, so collection cannot
            // run while the native model is being accessed.
            GC.KeepAlive(this);
            return nativeModel;
        }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
        // Setters are chained into one multicast delegate that ReleaseManaged calls with null.
        this.m_CommandDestroyer += setter;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseManaged();
            }
            finally
            {
                try
                {
                    this.m_spModelObserverImpl.Dispose();
                }
                finally
                {
                    this.m_spNativeModel.Dispose();
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
