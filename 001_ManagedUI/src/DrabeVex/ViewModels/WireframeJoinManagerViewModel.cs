/*
 * Extends the wireframe-join dialog view model with a fill-gaps value and a reselect command. Each
 * is held in a field that starts null and is torn down by its own destroyer. Dispose(true) marks
 * this layer as disposed and hands on to the dialog view model, and from there to the model base,
 * which runs registered destroyers and frees the native handles.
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
  public class WireframeJoinManagerViewModel : WireframeJoinDialogViewModel
  {
    #region Members

    private ManagedUI.Interop.EditableBoolViewModel m_FillGaps = null;
    private System.Windows.Input.ICommand m_ReselectCommand = null;

    #endregion

    #region Destroyer


    private void DestroyFillGapsProperty()
    {
      m_InPropertyDestroyer = true;

      ManagedUI.Interop.EditableBoolViewModel val = m_FillGaps;
      m_FillGaps = null;

      RaisePropertyChanged("FillGaps");

      // The fill-gaps value is disposed whenever it is present, unlike the command, which is
      // disposed only if it implements IDisposable.
      if (val != null)
        val.Dispose();

      GC.KeepAlive(this);
    }
    private void DestroyReselectCommandProperty()
    {
      m_InPropertyDestroyer = true;
      
      ICommand val = m_ReselectCommand;
      m_ReselectCommand = null;

      RaisePropertyChanged("ReselectCommand");
      
      IDisposable disposableCommand = val as IDisposable;
      if (disposableCommand != null)
        disposableCommand.Dispose();
      
      GC.KeepAlive(this);
    }

  #endregion

    #region Corrected Members
    [DisplayName("ReselectCommand")]
    public System.Windows.Input.ICommand ReselectCommand { get { return m_ReselectCommand; } }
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
          // This call sits in a finally so the rest of the chain runs even if the body throws.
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
  } // class WireframeJoinManagerViewModel
} // namespace
