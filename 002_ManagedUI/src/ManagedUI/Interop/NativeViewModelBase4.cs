/*
 * Base for the dialog view models. It implements property-change and error-change notification,
 * exposes the native color-manager pointer and runs teardown. Derived setters register destroyers
 * here: commands go into one combined delegate and child view models into a list of delegates.
 * Dispose(true) calls every destroyer with null, resets the native model, and then disposes the
 * observer handle and finally the model handle. The finalizer path does nothing, and error
 * reporting is inert.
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
 public partial class NativeViewModelBase4 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
 {
  private PropertyChangedEventHandler m_PropertyChangedHandler;
  
  public virtual event PropertyChangedEventHandler PropertyChanged
  {
   // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a handler.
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
   // Copies the field first, so a remove on another thread between the null check and the call
   // cannot leave a null delegate.
   PropertyChangedEventHandler handler = m_PropertyChangedHandler;
   if (handler == null)
    return;
   handler(value0, value1);
  }

  public virtual void RaisePropertyChanged(string propertyName)
  {
   raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

  /// <summary>
  /// Always false, and GetErrors returns an empty sequence, so no validation errors are ever
  /// reported.
  /// </summary>
  public bool HasErrors
  {
   get
   {
    return false;
   }
  }

  public System.Collections.IEnumerable GetErrors(string propertyName)
  {
   return System.Array.Empty<object>();
  }

  public void RaiseErrorsChanged(string propertyName)
  {
   raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  }

  public unsafe IMeshModifyFacetColorManager* RawNativeModel
  {
   get
   {
    IMeshModifyFacetColorManager* result = m_spNativeModel.GetManagerPointer();
    GC.KeepAlive(this);
    return result;
   }
  }

  /// <summary>
  /// Child view model setters differ in parameter type, so they are stored as Delegate and later
  /// invoked through DynamicInvoke.
  /// </summary>
  protected unsafe void RegisterPropertyDestroyer(Action<DrabeVex.Interop.MeshModifyFacetColorManagerViewModel.EditableOperationTypeViewModel> setter)
  {
   m_PropertyDestroyers.Add((Delegate) setter);
   GC.KeepAlive(this);
  }

  protected unsafe void RegisterPropertyDestroyer2(Action<EditableStringViewModel> setter)
  {
   m_PropertyDestroyers.Add((Delegate) setter);
   GC.KeepAlive(this);
  }

  protected unsafe void RegisterPropertyDestroyer3(Action<ModalContentBaseViewModelStack> setter)
  {
   m_PropertyDestroyers.Add((Delegate) setter);
   GC.KeepAlive(this);
  }

  protected void RegisterCommandDestroyer(Action<ICommand> setter)
  {
   // Combine appends to the invocation list, so one later call with null runs every registered
   // command setter in registration order.
   m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter);
   GC.KeepAlive(this);
  }

  protected readonly MeshModifyFacetColorManagerHandle m_spNativeModel;
  private readonly NativeStateHandle m_spModelObserverImpl;
  private bool m_IsDisposed;
  private Action<ICommand> m_CommandDestroyer;
  private readonly List<Delegate> m_PropertyDestroyers;
  
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   // Teardown happens only on the disposing path. The nested finally blocks make sure the observer
   // handle and then the model handle are disposed even if an earlier step throws.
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
    // One call with null clears every registered command, disposing each old one. Clearing the
    // field afterwards drops the setters.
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
     // Same as calling setter(null) on each entry; each call disposes the child that entry's
     // property holds.
     current.DynamicInvoke(destroyerParam);
    }
   }
   // Runs after the children are cleared, so they are released before the native model is reset.
   m_spNativeModel.reset();
   if (m_IsDisposed)
    return;
   m_IsDisposed = true;
  }
 }
}
