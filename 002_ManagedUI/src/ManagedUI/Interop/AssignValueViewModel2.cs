/*
 * Adds an assign-value command to the editable operation base. It also redeclares Value as an
 * auto-property of the OperationType enum, which is filled by parsing an enum name.
 */
namespace ManagedUI.Interop
{
 using System;
 using System.ComponentModel;
 using System.Runtime.ExceptionServices;
 using System.Runtime.InteropServices;
 using System.Windows.Input;
 using DrabeVex.Interop;

 public class AssignValueViewModel2 : EditableOperationViewModelBase
 {
  private ICommand m_AssignValueCommand;

  [DisplayName("AssignValue")]
  public ICommand AssignValueCommand
  {
   get
   {
    return m_AssignValueCommand;
   }
   private set
   {
    if (value != null)
     RegisterCommandDestroyer(newCommand => AssignValueCommand = newCommand);
    ICommand assignValueCommand = m_AssignValueCommand;
    if (assignValueCommand != value)
    {
     ICommand command = assignValueCommand;
     m_AssignValueCommand = value;
     RaisePropertyChanged("AssignValueCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }
  
  /// <summary>
  /// As an auto-property override this has its own backing field. Reads and writes through it do
  /// not touch the base's m_Value and raise no PropertyChanged.
  /// </summary>
  public override MeshModifyFacetColorManagerViewModel.OperationType Value { get; set; }

  private void OnAssignValueCommand(string value)
  {
   // Enum.Parse is case-sensitive here. "RemoveColor" gives 1, a numeric string such as "0" gives
   // SetColor, and an unknown name throws ArgumentException.
   Value = (MeshModifyFacetColorManagerViewModel.OperationType) Enum.Parse(typeof (MeshModifyFacetColorManagerViewModel.OperationType), value);
   GC.KeepAlive(this);
  }
  
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   // Finalization goes straight to the base; disposal reaches the base through the finally.
   if (!disposing)
    base.Dispose(false);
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
