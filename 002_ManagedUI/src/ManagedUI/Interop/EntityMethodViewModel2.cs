/*
 * Defines an abstract view-model for an entity method value and a concrete subclass that adds an
 * assign command. The base adds a value, an EnterKey command and five flags, all plain auto
 * properties, on top of NativeViewModelBase6. Each command property follows one pattern: a
 * non-null assignment registers a callback that NativeViewModelBase6.Dispose later calls with
 * null. That call clears the property, raises PropertyChanged and disposes the old command if it
 * is IDisposable. Both Dispose overrides end by calling the base release.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using DrabeVex.Interop;

namespace ManagedUI.Interop
{
  /// <summary>
  /// Represents the base view-model of an editable entity method value.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public abstract class EntityMethodViewModelBase2
    : NativeViewModelBase6
  {
    public virtual MeshSmoothAreaManagerViewModel.EntityMethod Value 
    { 
      get; 
      set; 
    }

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand 
    { 
      get 
      { 
        return (m_EnterKeyCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          // Every non-null assignment adds another callback. On disposal the first one clears the
          // command, and the rest find the field already null and change nothing.
          RegisterCommandDestroyer(setter: (v) => EnterKeyCommand = (ICommand)v);
        }

        var oldValue = m_EnterKeyCommand;
        if ( oldValue != value )
        {
          m_EnterKeyCommand = value;
          RaisePropertyChanged("EnterKeyCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    public bool IsEnabled
    {
      // U1 marshals the flag as a single byte when it crosses to native code.
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    public bool IsHardLocked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    public bool IsSoftLocked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    public bool HasSyntaxError
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    public bool HasValue
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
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


    private ICommand m_EnterKeyCommand;
  }


  /// <summary>
  /// Represents the view-model of an entity method value.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public class EntityMethodViewModel2 : EntityMethodViewModelBase2
  {
    [DisplayName("AssignValue")]
    public ICommand AssignValueCommand 
    { 
      get 
      { 
        return (m_AssignValueCommand); 
      } 

      private set
      { 
        if ( value != null )
        {
          RegisterCommandDestroyer(setter: (v) => AssignValueCommand = (ICommand)v);
        }

        var oldValue = m_AssignValueCommand;
        if ( oldValue != value )
        {
          m_AssignValueCommand = value;
          RaisePropertyChanged("AssignValueCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    /// <summary>
    /// Overriding with an auto property gives this class its own storage, so the base's backing
    /// value is never read or written through Value on this type.
    /// </summary>
    public override MeshSmoothAreaManagerViewModel.EntityMethod Value { get; set; }

    #region Methods

    private void OnAssignValueCommand(string value) 
    { 
      // Enum.Parse here is case-sensitive. A member name parses to that member, and a numeric
      // string such as "3" parses to that underlying value even when no member has it. An unknown
      // name or null throws before Value changes.
      Value = (MeshSmoothAreaManagerViewModel.EntityMethod)Enum.Parse(typeof(MeshSmoothAreaManagerViewModel.EntityMethod), value); 
      GC.KeepAlive( this );
    }
    #endregion


    #region Destruction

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
        // With disposing false, the base call runs directly, without the try/finally used on the
        // other branch.
        base.Dispose( false );
      }
    }

    #endregion

    private ICommand m_AssignValueCommand;
  }
}
