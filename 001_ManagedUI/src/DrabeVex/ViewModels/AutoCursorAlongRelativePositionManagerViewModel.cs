/*
 * Extends the auto-cursor dialog view model with a reselect-position command and an editable
 * length value. Each value is torn down by its own destroyer, which clears the field, raises
 * PropertyChanged, and then disposes the old value. Dispose(true) marks this layer as disposed and
 * passes on to the dialog view model. That call reaches the model base, which runs any registered
 * destroyers and disposes its observer and native-model handles.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using CNCSoftware.MVVM;

using ManagedUI.Interop;
using MCCoreBase.ViewModels;

namespace DrabeVex.ViewModels
{
  public class AutoCursorAlongRelativePositionManagerViewModel : AutoCursorDialogViewModel
  {
    #region Members

    private System.Windows.Input.ICommand m_ReselectPositionCommand = null;
    private ManagedUI.Interop.EditableDoubleViewModel m_Length = null;

    #endregion

    #region Corrected Members

    [DisplayName("ReselectPositionCommand")]
    public System.Windows.Input.ICommand ReselectPositionCommand { get { return m_ReselectPositionCommand; } }

    #endregion

    #region Destroyer

    private void DestroyReselectPositionCommandProperty()
    {
      m_InPropertyDestroyer = true;

      ICommand val = m_ReselectPositionCommand;
      m_ReselectPositionCommand = null;

      // Listeners hear of the change after the field is null and before the old command is
      // disposed, so a read during the notice returns null.
      RaisePropertyChanged("ReselectPositionCommand");

      IDisposable disposableCommand = val as IDisposable;
      if (disposableCommand != null)
        disposableCommand.Dispose();

      GC.KeepAlive(this);
    }

    private void DestroyLengthProperty()
    {
      m_InPropertyDestroyer = true;

      ManagedUI.Interop.EditableDoubleViewModel val = m_Length;
      m_Length = null;

      RaisePropertyChanged("Length");

      if (val != null)
        val.Dispose();

      GC.KeepAlive(this);
    }

    #endregion

    #region Dispose

    private bool m_IsDisposed = false;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          if (!(m_IsDisposed))
          {
            m_IsDisposed = true;
          } // if
        }
        finally
        {
          // This call sits in a finally so the base chain still runs if the body throws.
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

    #endregion
  } // class AutoCursorAlongRelativePositionManagerViewModel
} // namespace
