/*
 * Dialog view-model base over the trim-many model base, holding the OK, Apply, Cancel and Help
 * commands as read-only properties. Only its destroyer changes each command field: it nulls the
 * field, raises PropertyChanged and then disposes the old command if that command is IDisposable.
 * Dispose marks this level disposed and always passes on to the base. The base runs the registered
 * destroyers and then releases the observer handle and the native manager handle, in that order.
 */
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  /// <summary>
  /// Base class for Dialog ViewModels.
  /// </summary>
  public class WireframeTrimManyDialogViewModelBase : WireframeTrimManyModelBase, IDisposable
  {
    #region Fields

    private bool m_IsDisposed;

    /// <summary>
    /// The current OK command.
    /// </summary>
    private ICommand m_OKCommand;

    /// <summary>
    /// The current Apply command.
    /// </summary>
    private ICommand m_ApplyCommand;

    /// <summary>
    /// The current Cancel command.
    /// </summary>
    private ICommand m_CancelCommand;

    /// <summary>
    /// The Help command.
    /// </summary>
    private ICommand m_HelpCommand;
    #endregion

    #region Properties

    /// <summary>
    /// The OK command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("OKCommand")]
    public ICommand OKCommand { get { return m_OKCommand; } }
    /// <summary>
    /// Clearing and notifying before disposing means a UI bound to OKCommand re-reads null, never a
    /// command that is already disposed. GC.KeepAlive keeps this object reachable until the whole
    /// sequence finishes.
    /// </summary>
    void DestroyOKCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_OKCommand; m_OKCommand=null; this.RaisePropertyChanged("OKCommand");(oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The Apply command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand { get { return m_ApplyCommand; } }
    void DestroyApplyCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_ApplyCommand; m_ApplyCommand=null; this.RaisePropertyChanged("ApplyCommand");(oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The Cancel command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("CancelCommand")]
    public ICommand CancelCommand { get { return m_CancelCommand; } }
    void DestroyCancelCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_CancelCommand; m_CancelCommand=null; this.RaisePropertyChanged("CancelCommand");(oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The help command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public ICommand HelpCommand { get { return m_HelpCommand; } }
    void DestroyHelpCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_HelpCommand; m_HelpCommand=null; this.RaisePropertyChanged("HelpCommand");(oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }
    #endregion

    #region IDisposable members
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With disposing false the base returns without doing anything, so nothing is released on
      // that path.
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
            m_IsDisposed = true;
        }
        finally
        {
          // In finally, so destroyers and handle release in the base still run however the block
          // above ends.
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
