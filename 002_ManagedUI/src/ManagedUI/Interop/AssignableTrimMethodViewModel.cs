/*
 * Adds an AssignValue command to the editable trim-method model that turns a string parameter into
 * a TrimMethod and stores it in Value. The command property uses the same register, swap, notify
 * and dispose setter as the other command properties.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;
using TrimMethod = DrabeVex.Interop.WireframeDynamicTrimManagerViewModel.TrimMethod;

namespace ManagedUI.Interop
{
  public class AssignableTrimMethodViewModel : EditableTrimViewModelBase
  {
    private ICommand m_AssignValueCommand;

    public unsafe AssignableTrimMethodViewModel(global::IWireframeDynamicTrimManager.IEditableTrimMethod* nativeModel) : base(nativeModel)
    {
      AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
    }

    [DisplayName("AssignValue")]
    public ICommand AssignValueCommand
    {
      get
      {
        return m_AssignValueCommand;
      }
      private set
      {
        if (value != null) RegisterCommandDestroyer(command => AssignValueCommand = command);
        ICommand oldValue = m_AssignValueCommand;
        if (oldValue != value)
        {
          m_AssignValueCommand = value;
          RaisePropertyChanged("AssignValueCommand");
          if (oldValue is IDisposable)
          {
            ((IDisposable)oldValue).Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// This auto-property overrides the base Value with its own storage, so the base field is never
    /// read or written through this type. Setting it raises no PropertyChanged.
    /// </summary>
    public override TrimMethod Value { get; set; }

    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse is case-sensitive and also accepts numeric text. "Trim2Entities" and "2" both
      // give Trim2Entities, "9" gives an undefined value 9, and an unknown name throws
      // ArgumentException.
      Value = (TrimMethod)Enum.Parse(typeof(TrimMethod), value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
