/*
 * Base view-model that links a managed object to a native editable entity method, held by an
 * EntityMethodHandle, and to an observer, held by a ModelObserverHandle7. It supports
 * PropertyChanged and ErrorsChanged notification, reports null errors for every property, and
 * collects command setters that subclasses register. Dispose(true) runs the teardown in order:
 * null out the commands, call the property destroyers with null, reset the native model, then
 * dispose the observer and model handles. Dispose(false) releases nothing in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using DrabeVex.Interop;

namespace ManagedUI.Interop
{
  /// <summary>
  /// Represents the native-backed base view-model of an editable entity method.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public class NativeViewModelBase6
    : INotifyPropertyChanged
    , INotifyDataErrorInfo
    , IDisposable
  {
    #region Construction/Destruction

    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
      GC.KeepAlive( this );
    }

    /// <summary>
    /// Releases the commands, the property destroyers and the native model.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
      if ( disposing )
      {
        try
        {
          if ( m_CommandDestroyer != null )
          {
            // All registered setters receive null in a single multicast call. Clearing the field
            // afterwards means a repeated Dispose skips this step.
            m_CommandDestroyer( null );
            m_CommandDestroyer = null;
          }

          foreach ( Delegate destroyer in m_PropertyDestroyers )
          {
            // Each destroyer is invoked late-bound with a single null argument, wrapped in an
            // object array as DynamicInvoke requires.
            destroyer.DynamicInvoke( new object[]{ null } );
          }

          // This reset comes before the handles are disposed, so it runs against a block that has
          // not yet been freed.
          m_spNativeModel.reset();

          if ( !(m_IsDisposed) )
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          // Because of the nested finally blocks, the observer handle and then the model handle
          // are disposed even when clearing commands, the destroyers or the reset throws.
          try
          {
            m_spModelObserverImpl.Dispose();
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

    #endregion


    #region Fields

    public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* RawNativeModel
    {
      get
      {
        var valueReturnedOut = m_spNativeModel.NativeEntityMethod();
      GC.KeepAlive( this );
        return (valueReturnedOut);
      }
    }


    protected readonly EntityMethodHandle m_spNativeModel;
    private readonly ModelObserverHandle7 m_spModelObserverImpl;
    #endregion


    #region Properties

    public virtual event PropertyChangedEventHandler PropertyChanged;

    protected virtual void raise_PropertyChanged( object value0, System.ComponentModel.PropertyChangedEventArgs value1 )
    {
      var handler = PropertyChanged;
      // The local copy means a handler unsubscribed between the null check and the call cannot
      // cause a null invocation.
      if ( handler != null )
        handler( value0, value1 );
    }

    public virtual void RaisePropertyChanged( string propertyName )
    {
      raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
    }


    public virtual event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged( object value0, System.ComponentModel.DataErrorsChangedEventArgs value1 )
    {
      var handler = ErrorsChanged;
      if ( handler != null )
        handler( value0, value1 );
    }

    public virtual bool HasErrors 
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
    }

    public void RaiseErrorsChanged( string propertyName )
    {
      raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
    }

    public virtual System.Collections.IEnumerable GetErrors( string propertyName )
    {
      return null;
    }
    #endregion


    #region Methods

    protected void RegisterCommandDestroyer( Action<ICommand> setter )
    {
      m_CommandDestroyer += setter;
      GC.KeepAlive( this );
    }

    #endregion


    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<System.Delegate> m_PropertyDestroyers;

  }
}
