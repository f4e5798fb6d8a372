/*
 * A dialog view model over the wireframe-join model base that exposes OK, Apply, Cancel and Help
 * commands as read-only, browser-hidden properties. Each command's destroyer sets the inherited
 * m_InPropertyDestroyer flag and nulls the field. It then raises PropertyChanged and disposes the
 * old command if it is IDisposable. Disposal runs from this class down to WireframeJoinModelBase,
 * which invokes any destroyers registered with it.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  public class WireframeJoinDialogViewModel : ManagedUI.Interop.WireframeJoinModelBase, IDisposable
  {
    #region Members

    /// <summary>
    /// Each field starts null, so its getter returns null until a value is assigned.
    /// </summary>
    System.Windows.Input.ICommand m_OKCommand = null;
    System.Windows.Input.ICommand m_ApplyCommand = null;
    System.Windows.Input.ICommand m_CancelCommand = null;
    System.Windows.Input.ICommand m_HelpCommand = null;

    #endregion

    #region Corrected Members

    [Browsable(false)]
    [DisplayName("OKCommand")]
    public System.Windows.Input.ICommand OKCommand { get { return m_OKCommand; } }

    [Browsable(false)]
    [DisplayName("ApplyCommand")]
    public System.Windows.Input.ICommand ApplyCommand { get { return m_ApplyCommand; } }

    [Browsable(false)]
    [DisplayName("CancelCommand")]
    public System.Windows.Input.ICommand CancelCommand { get { return m_CancelCommand; } }

    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public System.Windows.Input.ICommand HelpCommand { get { return m_HelpCommand; } }
    #endregion

    #region Destroyer

    private void DestroyOKCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand val = m_OKCommand;
      m_OKCommand = null;

      // The notice is raised while the field is already null but before the old command is
      // disposed, so listeners never read a disposed command.
      RaisePropertyChanged("OKCommand");

      // A command that is not IDisposable is simply released from the field.
      IDisposable disposableCommand = val as IDisposable;
      if(disposableCommand != null)
        disposableCommand.Dispose();

      GC.KeepAlive(this);
    }

    private void DestroyApplyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand val = m_ApplyCommand;
      m_ApplyCommand = null;

      RaisePropertyChanged("ApplyCommand");

      IDisposable disposableCommand = val as IDisposable;
      if(disposableCommand != null)
        disposableCommand.Dispose();

      GC.KeepAlive(this);
    }

    private void DestroyCancelCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand val = m_CancelCommand;
      m_CancelCommand = null;

      RaisePropertyChanged("CancelCommand");

      IDisposable disposableCommand = val as IDisposable;
      if(disposableCommand != null)
        disposableCommand.Dispose();

      GC.KeepAlive(this);
    }

    private void DestroyHelpCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand val = m_HelpCommand;
      m_HelpCommand = null;

      RaisePropertyChanged("HelpCommand");

      IDisposable disposableCommand = val as IDisposable;
      if(disposableCommand != null)
        disposableCommand.Dispose();

      GC.KeepAlive(this);
    }

    #endregion

    #region Dispose

    private bool m_IsDisposed = false;

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Repeated calls leave the flag set, yet each one still passes to base.Dispose(true).
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          } // if
        }
        finally
        {
          // The base then runs its registered destroyers, disposes the
          // WireframeJoinObserverHandle, then disposes the WireframeJoinHandle. Each step sits in
          // a finally, so a throw in one step still lets the next one run.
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
          // With disposing false the base does nothing, so no handle is freed on this path.
          base.Dispose(false);
        }
      }
    }

    #endregion
  } // class WireframeJoinDialogViewModel
} // namespace
