/*
 * A dialog view model over the auto-cursor model base that exposes OK, Apply, Cancel and Help
 * commands as read-only properties hidden from property browsers. Each command has a destroyer
 * that keeps one order: set the inherited m_InPropertyDestroyer flag, null the field, raise
 * PropertyChanged, dispose the old command if it implements IDisposable, then keep this object
 * alive. A destroyer runs during disposal only if it was passed to the base's
 * RegisterPropertyDestroyer. That method adds a destroyer once, and Dispose(true) runs the whole
 * list once.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  public class AutoCursorDialogViewModel : ManagedUI.Interop.AutoCursorModelBase, IDisposable
  {
    #region Members

    /// <summary>
    /// All four fields start null, so the getters return null until a value is assigned, and a
    /// destroyer leaves them null again.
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

      RaisePropertyChanged("OKCommand");

      // A command that does not implement IDisposable is only dropped from the field, with nothing
      // disposed.
      IDisposable disposableCommand = val as IDisposable;
      if(disposableCommand != null)
        disposableCommand.Dispose();

      // This keeps the object reachable until the method ends, including while the notice is being
      // handled.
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
          // Only the first Dispose(true) sets this flag, but every call still reaches
          // base.Dispose(true).
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          } // if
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
          // The base Dispose does nothing when disposing is false, so this path releases no native
          // handles.
          base.Dispose(false);
        }
      }
    }    

    #endregion
  } // class AutoCursorDialogViewModel
} // namespace
