/*
 * Abstract base for editable trim-method models. NotifyingViewModel owns the native
 * IEditableTrimMethod. This type adds an EnterKey command that calls EnterKey on that native
 * object, plus a virtual Value and five status flags.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;

namespace ManagedUI.Interop
{
  public abstract class EditableTrimViewModelBase : NotifyingViewModel, IDisposable
  {
    private ICommand m_EnterKeyCommand;
    private DrabeVex.Interop.WireframeDynamicTrimManagerViewModel.TrimMethod m_Value;

    protected unsafe EditableTrimViewModelBase(global::IWireframeDynamicTrimManager.IEditableTrimMethod* nativeModel) : base(nativeModel)
    {
      // The action reads RawNativeModel when the command runs, so it uses the handle held by
      // NativeTrimMethodOwner at that moment.
      EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
    }

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return m_EnterKeyCommand;
      }
      private set
      {
        if (value != null) RegisterCommandDestroyer(command => EnterKeyCommand = command);
        ICommand oldValue = m_EnterKeyCommand;
        if (oldValue != value)
        {
          m_EnterKeyCommand = value;
          RaisePropertyChanged("EnterKeyCommand");
          if (oldValue is IDisposable)
          {
            ((IDisposable)oldValue).Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Stores the value only in managed memory, with no change notice and no call to the native
    /// model. AssignableTrimMethodViewModel overrides it and keeps its own copy.
    /// </summary>
    public virtual DrabeVex.Interop.WireframeDynamicTrimManagerViewModel.TrimMethod Value
    {
      get
      {
        return m_Value;
      }
      set
      {
        m_Value = value;
      }
    }

    /// <summary>
    /// This flag and the four below are plain auto-properties that raise no PropertyChanged, so a
    /// view bound to them does not see later changes.
    /// </summary>
    public bool IsEnabled { get; set; }

    public bool IsHardLocked { get; set; }

    public bool IsSoftLocked { get; set; }

    public bool HasSyntaxError { get; set; }

    public bool HasValue { get; set; }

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
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
