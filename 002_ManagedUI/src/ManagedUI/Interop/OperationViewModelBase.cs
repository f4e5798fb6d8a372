/*
 * Base for operation-type view models, built like NativeViewModelBase4 but bound to the native
 * editable operation type through NativeOperationTypeHandle and NativeModelObserverHandle2. It
 * provides change notification, the raw operation-type pointer and command-destroyer registration.
 * Teardown follows the same order: every registered command and property setter is called with
 * null, the native operation type is reset, and then the observer handle and the model handle are
 * disposed.
 */
namespace ManagedUI.Interop
{
 using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using System.Runtime.CompilerServices;
 using System.Runtime.ExceptionServices;
 using System.Runtime.InteropServices;
 using System.Windows.Input;

 [TypeConverter(typeof(ExpandableObjectConverter))]
 public partial class OperationViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
 {
  private PropertyChangedEventHandler m_PropertyChangedHandler;
  
  public virtual event PropertyChangedEventHandler PropertyChanged
  {
   // The instance lock keeps concurrent subscription changes from overwriting each other.
   [MethodImpl(MethodImplOptions.Synchronized)] add
   {
    m_PropertyChangedHandler = ((PropertyChangedEventHandler) Delegate.Combine(m_PropertyChangedHandler, value));
    GC.KeepAlive(this);
   }
   [MethodImpl(MethodImplOptions.Synchronized)] remove
   {
    m_PropertyChangedHandler = ((PropertyChangedEventHandler) Delegate.Remove(m_PropertyChangedHandler, value));
    GC.KeepAlive(this);
   }
  }
  
  [SpecialName]
  protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
  {
   // The local copy guards against a handler being removed between the check and the call.
   PropertyChangedEventHandler handler = m_PropertyChangedHandler;
   if (handler == null)
    return;
   handler(value0, value1);
  }

  public virtual void RaisePropertyChanged(string propertyName)
  {
   raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }

  /// <summary>
  /// Virtual and getter-only, so derived classes can override it; GetErrors still returns an empty
  /// sequence.
  /// </summary>
  public virtual bool HasErrors
  {
   [return: MarshalAs(UnmanagedType.U1)]
   get;
  }

  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
  
  public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
  {
   [MethodImpl(MethodImplOptions.Synchronized)] add
   {
    m_ErrorsChangedHandler = ((EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChangedHandler, value));
    GC.KeepAlive(this);
   }
   [MethodImpl(MethodImplOptions.Synchronized)] remove
   {
    m_ErrorsChangedHandler = ((EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChangedHandler, value));
    GC.KeepAlive(this);
   }
  }
  
  [SpecialName]
  protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
  {
   EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
   if (handler == null)
    return;
   handler(value0, value1);
  }

  public System.Collections.IEnumerable GetErrors(string propertyName)
  {
   return System.Array.Empty<object>();
  }

  public void RaiseErrorsChanged(string propertyName)
  {
   raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  }

  public unsafe IMeshModifyFacetColorManager.IEditableOperationType* RawNativeModel
  {
   get
   {
    // The pointer is read from the start of the operation-type handle's native block.
    IMeshModifyFacetColorManager.IEditableOperationType* operationTypePtr = m_spNativeModel.GetOperationType();
    GC.KeepAlive(this);
    return operationTypePtr;
   }
  }

  protected unsafe void RegisterCommandDestroyer(Action<ICommand> setter)
  {
   // Each registration adds one more call to the combined delegate that teardown invokes with
   // null.
   m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter);
   GC.KeepAlive(this);
  }

  protected readonly NativeOperationTypeHandle m_spNativeModel;
  private readonly NativeModelObserverHandle2 m_spModelObserverImpl;
  private bool m_IsDisposed;
  private Action<ICommand> m_CommandDestroyer;
  private readonly List<Delegate> m_PropertyDestroyers;

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   // Finalization does nothing here. On disposal, each later step sits in a finally, so a throw in
   // ReleaseResources still disposes the observer handle and then the model handle.
   if (disposing)
   {
    try
    {
     ReleaseResources();
    }
    finally
    {
     try
     {
      m_spModelObserverImpl.Dispose();
     }
     finally
     {
      m_spNativeModel.Dispose();
     }
    }
   }
  }

  public void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
   GC.KeepAlive(this);
  }

  private void ReleaseResources()
  {
   object[] objArray;
   Action<ICommand> action = m_CommandDestroyer;
   if (action != null)
   {
    // Runs every command setter with null. Each one disposes its old command if it is disposable,
    // and later duplicate entries see no change.
    action((ICommand) null);
    m_CommandDestroyer = (Action<ICommand>) null;
   }
   using (List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator())
   {
    while (enumerator.MoveNext())
    {
     Delegate current = enumerator.Current;
     object[] destroyerParam = new object[1];
     int length = 0;
     objArray = destroyerParam;
     int index = length;
     objArray[index] = (object) null;
     // Equivalent to setter(null) for a delegate whose single parameter type is not known here.
     current.DynamicInvoke(destroyerParam);
    }
   }
   // Resets the native operation type through the handle before Dispose disposes the handle
   // itself.
   m_spNativeModel.reset();
   // The flag is set on the first pass, and later passes leave it set.
   if (m_IsDisposed)
    return;
   m_IsDisposed = true;
  }
 }
}
