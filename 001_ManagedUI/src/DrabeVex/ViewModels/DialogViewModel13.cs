/*
 * Wraps a native translate-manager pointer in a dialog view model whose OK, Apply, Cancel and Help
 * commands each call the matching native method through RawNativeModel. The constructor creates
 * each command and registers a matching destroyer with the base class, and the base runs them
 * during managed disposal. Each destroyer clears its field, notifies bindings and then disposes
 * the old command. Dispose keeps its own flag on top of the base teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using QuameFen.MVVM;

#nullable disable
namespace DrabeVex.ViewModels
{
  /// <summary>Base dialog View Model type.</summary>
  public class DialogViewModel13 : NativeBackedViewModelBase, IDisposable
  {
    private bool m_IsDisposed;
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    /// <summary>
    /// The lambdas read RawNativeModel when a command executes, not when it is built. Commands and
    /// destroyers are registered in pairs, and destroyers run in registration order.
    /// </summary>
    public unsafe DialogViewModel13(IXformTranslateManager* nativeModel) : base(nativeModel)
    {
      this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
      this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
      this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
      this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
      this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
      this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
      this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
      this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
    }

    [Browsable(false)]
    [DisplayName("OKCommand")]
    public ICommand OKCommand => this.m_OKCommand;

    private void DestroyOKCommandProperty()
    {
      // The flag is set before the field is cleared, and nothing in these destroyers clears it
      // again. Because the field is copied, nulled and announced before the old command is
      // disposed, bindings re-read null while the old command is still intact.
      this.m_InPropertyDestroyer = true;
      ICommand okCommand = this.m_OKCommand;
      this.m_OKCommand = null;
      this.RaisePropertyChanged("OKCommand");
      if (okCommand is IDisposable)
        ((IDisposable) okCommand).Dispose();
      GC.KeepAlive(this);
    }

    [Browsable(false)]
    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand => this.m_ApplyCommand;

    private void DestroyApplyCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand applyCommand = this.m_ApplyCommand;
      this.m_ApplyCommand = null;
      this.RaisePropertyChanged("ApplyCommand");
      if (applyCommand is IDisposable)
        ((IDisposable) applyCommand).Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("CancelCommand")]
    [Browsable(false)]
    public ICommand CancelCommand => this.m_CancelCommand;

    private void DestroyCancelCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand cancelCommand = this.m_CancelCommand;
      this.m_CancelCommand = null;
      this.RaisePropertyChanged("CancelCommand");
      if (cancelCommand is IDisposable)
        ((IDisposable) cancelCommand).Dispose();
      GC.KeepAlive(this);
    }

    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public ICommand HelpCommand => this.m_HelpCommand;

    private void DestroyHelpCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand helpCommand = this.m_HelpCommand;
      this.m_HelpCommand = null;
      this.RaisePropertyChanged("HelpCommand");
      if (helpCommand is IDisposable)
        ((IDisposable) helpCommand).Dispose();
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With disposing true, the first call only sets m_IsDisposed and returns. The finally block
      // still runs base.Dispose(true), so the base teardown runs on the first call and on every
      // later one.
      if (disposing)
      {
        try
        {
          if (!this.m_IsDisposed)
          {
            this.m_IsDisposed = true;
            return;
          }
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
          ;
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
