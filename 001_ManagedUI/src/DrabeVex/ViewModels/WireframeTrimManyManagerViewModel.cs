/*
 * Trim-many manager view model holding one editable bool value. Its destroyer nulls the field,
 * raises PropertyChanged for Trim and disposes the old value. Dispose marks this level before
 * passing on to the dialog base.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex.ViewModels
{
  public class WireframeTrimManyManagerViewModel : WireframeTrimManyDialogViewModelBase
  {
    #region Fields
    private bool m_IsDisposed;
    private EditableBoolViewModel m_Trim;
    #endregion

    #region Properties
    /// <summary>
    /// Notifies before disposing, so bindings never read the disposed value.
    /// </summary>
    void DestroyTrimProperty()
    { m_InPropertyDestroyer = true; var oldValue = m_Trim; m_Trim = null; this.RaisePropertyChanged("Trim"); (oldValue as IDisposable)?.Dispose(); GC.KeepAlive(this); }
    #endregion

    #region IDisposable members
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
            m_IsDisposed = true;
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
    #endregion
  }
}
