/*
 * Defines an abstract view-model for a selection type value and a concrete subclass that adds an
 * assign command, built on NativeSelectionTypeViewModelBase. The base holds the value, an EnterKey
 * command and five one-byte-marshalled flags, all plain auto properties. When a command property
 * receives a non-null value, it registers a setter that the base's Dispose later calls with null.
 * That clears the command, raises PropertyChanged and disposes the replaced command if it is
 * IDisposable. Both Dispose overrides hand off to the base release.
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
  /// Represents the base view-model of an editable selection type value.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public abstract class SelectionTypeViewModelBase
    : NativeSelectionTypeViewModelBase
  {
    public virtual MeshSmoothAreaManagerViewModel.SelectionType Value 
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
          // Registration happens on every non-null assignment. During teardown, the first callback
          // clears the command and any later ones see null equal to null and do nothing.
          RegisterCommandDestroyer(setter: (v) => EnterKeyCommand = (ICommand)v);
        }

        var oldValue = m_EnterKeyCommand;
        if ( oldValue != value )
        {
          m_EnterKeyCommand = value;
          // The notification is raised only after the field holds the new command, so a handler
          // reading the property sees the new value.
          RaisePropertyChanged("EnterKeyCommand");

          (oldValue as IDisposable)?.Dispose();
        }
      GC.KeepAlive( this );
      } 
    }

    public bool IsEnabled
    {
      // The U1 attributes marshal the flag as one byte for native interop.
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
  /// Represents the view-model of a selection type value.
  /// </summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public class SelectionTypeViewModel : SelectionTypeViewModelBase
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
    /// This auto-property override has storage separate from the base's, so the base's own backing
    /// value is not touched through Value on this type.
    /// </summary>
    public override MeshSmoothAreaManagerViewModel.SelectionType Value { get; set; }

    #region Methods

    private void OnAssignValueCommand(string value) 
    { 
      // The string must match a member name exactly, because this overload is case-sensitive.
      // Numeric text such as "3" is accepted as that underlying value even if undefined, while an
      // unknown name or null throws and Value stays as it was.
      Value = (MeshSmoothAreaManagerViewModel.SelectionType)Enum.Parse(typeof(MeshSmoothAreaManagerViewModel.SelectionType), value); 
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
        // With disposing false, the base is called directly, without the try/finally wrapper used
        // on the other branch.
        base.Dispose( false );
      }
    }

    #endregion

    private ICommand m_AssignValueCommand;
  }
}
