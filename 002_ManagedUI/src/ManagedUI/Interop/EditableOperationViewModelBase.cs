/*
 * Abstract base for editable operation view models. It adds an enter-key command with the same
 * store, notify and dispose setter as the other commands, a virtual Value of the OperationType
 * enum, and plain state flags. Its Dispose only forwards to OperationViewModelBase, which does the
 * actual teardown.
 */
namespace ManagedUI.Interop
{
 using DrabeVex.Interop;
 using System;
 using System.ComponentModel;
 using System.Runtime.ExceptionServices;
 using System.Runtime.InteropServices;
 using System.Windows.Input;

 public abstract class EditableOperationViewModelBase : OperationViewModelBase, IDisposable
 {
  private ICommand m_EnterKeyCommand;
  
  [DisplayName("EnterKey")]
  public ICommand EnterKeyCommand
  {
   get
   {
    return m_EnterKeyCommand;
   }
   private set
   {
    if (value != null)
     RegisterCommandDestroyer(newCommand => EnterKeyCommand = newCommand);
    ICommand enterKeyCommand = m_EnterKeyCommand;
    if (enterKeyCommand != value)
    {
     ICommand command = enterKeyCommand;
     m_EnterKeyCommand = value;
     RaisePropertyChanged("EnterKeyCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  /// <summary>
  /// Backing store for the base Value; an override of Value can bypass it.
  /// </summary>
  private MeshModifyFacetColorManagerViewModel.OperationType m_Value;

  public virtual MeshModifyFacetColorManagerViewModel.OperationType Value
  {
   get
   {
    return m_Value;
   }
   // Stores the value without raising PropertyChanged, unlike the command setters.
   set
   {
    m_Value = value;
   }
  }

  /// <summary>
  /// These flags are auto-properties with no change notification. MarshalAs U1 marshals each bool
  /// as a single byte when it crosses to native code.
  /// </summary>
  public bool IsEnabled
  {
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
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (!disposing)
    try
    {
    }
    finally
    {
     base.Dispose(false);
    }
   else
   {
    try
    {
    }
    finally
    {
     base.Dispose(true);
    }
   }
  }
 }
}
