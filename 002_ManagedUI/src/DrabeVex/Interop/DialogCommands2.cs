/*
 * Exposes the OK, Apply, Cancel and Help commands as bindable properties on a view-model derived
 * from NativeViewModelBase5. Each property can only be set privately. When a setter gets a
 * non-null command, it first registers a callback with the base that can set the property again
 * later. It then stores the new command, raises PropertyChanged with the property's name and
 * disposes the replaced command if it implements IDisposable. Dispose passes its flag straight to
 * the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ManagedUI.Interop;

namespace DrabeVex.Interop
{
  /// <summary>
  /// Provides the OK, Apply, Cancel and Help commands of a dialog.
  /// </summary>
  public class DialogCommands2
    : NativeViewModelBase5
    , IDisposable
  {
    /// <summary>
    /// Browsable(false) keeps the command out of property grids, and DisplayName supplies the label
    /// those tools would show.
    /// </summary>
    [DisplayName("OK")]
    [Browsable(false)]
    public ICommand OKCommand 
    { 
      get 
      { 
        return (m_OKCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          // The callback re-enters this setter with whatever value the base passes. When that
          // value is null, no further callback is registered, and the current command is replaced
          // and disposed if it is IDisposable.
          RegisterCommandDestroyer(setter: (v) => OKCommand = v);
        }

        var oldValue = m_OKCommand;
        // When the same reference is assigned again, the event and the disposal are both skipped,
        // so the command stays alive and listeners get no second notification.
        if ( oldValue != value )
        {
          m_OKCommand = value;
          RaisePropertyChanged("OKCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      // Keeps this object reachable until the setter finishes, so its finalizer cannot run partway
      // through.
      GC.KeepAlive( this );
      } 
    }

    [DisplayName("Apply")]
    [Browsable(false)]
    public ICommand ApplyCommand 
    { 
      get 
      { 
        return (m_ApplyCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          RegisterCommandDestroyer(setter: (v) => ApplyCommand = v);
        }

        var oldValue = m_ApplyCommand;
        if ( oldValue != value )
        {
          m_ApplyCommand = value;
          RaisePropertyChanged("ApplyCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    [DisplayName("Cancel")]
    [Browsable(false)]
    public ICommand CancelCommand 
    { 
      get 
      { 
        return (m_CancelCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          RegisterCommandDestroyer(setter: (v) => CancelCommand = v);
        }

        var oldValue = m_CancelCommand;
        if ( oldValue != value )
        {
          m_CancelCommand = value;
          RaisePropertyChanged("CancelCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    [DisplayName("Help")]
    [Browsable(false)]
    public ICommand HelpCommand 
    { 
      get 
      { 
        return (m_HelpCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          RegisterCommandDestroyer(setter: (v) => HelpCommand = v);
        }

        var oldValue = m_HelpCommand;
        if ( oldValue != value )
        {
          m_HelpCommand = value;
          RaisePropertyChanged("HelpCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
      if ( disposing )
      {
        try
        {
        }
        finally
        {
          base.Dispose( true );
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose( false );
        }
      }
    }


    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;
  }
}
