/*
 * Dialog view-model base over the dynamic trim model base. It exposes OK, Apply, Cancel and Help
 * as read-only ICommand properties, and only the destroyer methods here ever change their fields.
 * Each destroyer clears its field, raises PropertyChanged so bindings see null, and then disposes
 * the old command. The Dispose override marks this level disposed and hands over to the base. The
 * base runs the registered destroyers and then releases the observer and native handles.
 */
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
  public class WireframeDynamicTrimDialogViewModelBase : WireframeDynamicTrimModelBase, IDisposable
  {
    #region Fields
    private bool m_IsDisposed;
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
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
    /// Order matters here: the field is nulled and the change raised before the old command is
    /// disposed. A binding that re-reads OKCommand therefore gets null, never a disposed object.
    /// The as-cast skips Dispose for commands that are not IDisposable, and GC.KeepAlive keeps this
    /// instance reachable to the end.
    /// </summary>
    void DestroyOKCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_OKCommand; m_OKCommand = null; this.RaisePropertyChanged("OKCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The Apply command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand { get { return m_ApplyCommand; } }
    void DestroyApplyCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_ApplyCommand; m_ApplyCommand = null; this.RaisePropertyChanged("ApplyCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The Cancel command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("CancelCommand")]
    public ICommand CancelCommand { get { return m_CancelCommand; } }
    void DestroyCancelCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_CancelCommand; m_CancelCommand = null; this.RaisePropertyChanged("CancelCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The help command.
    /// </summary>
    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public ICommand HelpCommand { get { return m_HelpCommand; } }
    void DestroyHelpCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_HelpCommand; m_HelpCommand = null; this.RaisePropertyChanged("HelpCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }
    #endregion

    #region IDisposable members
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // On the finalizer path only the base is called, and it returns at once for false, so this
      // level's flag is left as it was.
      if (!disposing)
      {
        base.Dispose(false);
        return;
      }

      try
      {
        if (!m_IsDisposed)
          m_IsDisposed = true;
      }
      finally
      {
        // In finally, so the base teardown runs however the block above ends: destroyers first,
        // then the observer handle, then the native handle.
        base.Dispose(true);
      }
    }
    #endregion
  }
}
