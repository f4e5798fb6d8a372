/*
 * Base view-model that links a managed object to a native editable selection type, held by a
 * SelectionTypeHandle, and to an observer, held by a SelectionTypeObserverHandle2. It raises
 * PropertyChanged and ErrorsChanged for binding, returns null errors for every property, and lets
 * subclasses register command setters. Dispose(true) tears down in a fixed order: clear registered
 * commands, call the property destroyers with null, reset the native model, then dispose the
 * observer handle and the model handle. Dispose(false) releases nothing in this class.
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
  /// Represents the native-backed base view-model of an editable selection type.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public class NativeSelectionTypeViewModelBase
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
            // Calls every registered setter with null, so each one clears and disposes its
            // command. Nulling the field afterwards keeps a second Dispose from repeating this
            // step.
            m_CommandDestroyer( null );
            m_CommandDestroyer = null;
          }

          foreach ( Delegate destroyer in m_PropertyDestroyers )
          {
            // DynamicInvoke takes its arguments as an object array, so a one-element array holding
            // null is passed.
            destroyer.DynamicInvoke( new object[]{ null } );
          }

          // The model is reset through its handle while the handle's block is still allocated,
          // before the handles are disposed.
          m_spNativeModel.reset();

          if ( !(m_IsDisposed) )
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          // The nested finally blocks ensure the observer handle, and then the model handle, are
          // disposed even if an earlier step throws.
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

    public unsafe IMeshSmoothAreaManager.IEditableSelectionType* RawNativeModel
    {
      get
      {
        var valueReturnedOut = m_spNativeModel.NativeSelectionType();
      GC.KeepAlive( this );
        return (valueReturnedOut);
      }
    }


    protected readonly SelectionTypeHandle m_spNativeModel;
    private readonly SelectionTypeObserverHandle2 m_spModelObserverImpl;
    #endregion


    #region Properties

    public virtual event PropertyChangedEventHandler PropertyChanged;

    protected virtual void raise_PropertyChanged( object value0, System.ComponentModel.PropertyChangedEventArgs value1 )
    {
      var handler = PropertyChanged;
      // Copying the event into a local first means a handler removed between the check and the
      // call cannot turn it into null.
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
