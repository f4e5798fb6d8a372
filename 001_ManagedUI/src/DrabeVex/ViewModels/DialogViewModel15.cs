/*
 * Exposes four dialog commands that forward to the native model's OK, Apply, Cancel and Help
 * calls, and tears them down through the base class's destroyer chain. The constructor builds each
 * command and registers a matching destroy method. When the base is disposed it runs those
 * methods, and each one clears its field, raises PropertyChanged and then disposes the old
 * command. Dispose(bool) keeps a local flag and passes the call on to the base, which frees the
 * native handles after the destroyers have run.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  public class DialogViewModel15 : ModelViewModelBase2, IDisposable
  {
    private bool m_IsDisposed;
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    public unsafe DialogViewModel15(IMeshModifyFacetColorManager* nativeModel) : base(nativeModel)
    {
      // The lambda reads RawNativeModel each time the command runs, not once here, so the call
      // goes through the handle as it stands at execution time.
      m_OKCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->OK());
      // Each command is paired with its destroyer right after it is created; the base ignores a
      // second registration of the same method.
      RegisterPropertyDestroyer(DestroyOKCommandProperty);
      m_ApplyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Apply());
      RegisterPropertyDestroyer(DestroyApplyCommandProperty);
      m_CancelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Cancel());
      RegisterPropertyDestroyer(DestroyCancelCommandProperty);
      m_HelpCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Help());
      RegisterPropertyDestroyer(DestroyHelpCommandProperty);
    }

    [Browsable(false)]
    [DisplayName("OKCommand")]
    public ICommand OKCommand
    {
      get
      {
        return this.m_OKCommand;
      }
    }

    private void DestroyOKCommandProperty()
    {
      // Flags the instance as being inside a destroyer before the change notice below goes out.
      this.m_InPropertyDestroyer = true;
      ICommand m = this.m_OKCommand;
      this.m_OKCommand = null;
      // The field is nulled before the notice, so a binding that re-reads OKCommand gets null, and
      // only then is the old command disposed; a command that is not IDisposable is simply
      // dropped.
      this.RaisePropertyChanged("OKCommand");
      IDisposable disposable = m as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      // Marks this instance as live up to here, so it cannot be finalized while its teardown is
      // still running.
      GC.KeepAlive(this);
    }

    [Browsable(false)]
    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand
    {
      get
      {
        return this.m_ApplyCommand;
      }
    }

    private void DestroyApplyCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand m = this.m_ApplyCommand;
      this.m_ApplyCommand = null;
      this.RaisePropertyChanged("ApplyCommand");
      IDisposable disposable = m as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [Browsable(false)]
    [DisplayName("CancelCommand")]
    public ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }
    }

    private void DestroyCancelCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand m = this.m_CancelCommand;
      this.m_CancelCommand = null;
      this.RaisePropertyChanged("CancelCommand");
      IDisposable disposable = m as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }
    }

    private void DestroyHelpCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand m = this.m_HelpCommand;
      this.m_HelpCommand = null;
      this.RaisePropertyChanged("HelpCommand");
      IDisposable disposable = m as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // A second Dispose(true) returns here, but the return still runs the finally, so
          // base.Dispose(true) runs on every call.
          if (this.m_IsDisposed)
            return;
          this.m_IsDisposed = true;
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
          // The finalizer path frees nothing in this class; it only keeps the object reachable
          // until the base call.
          GC.KeepAlive(this);
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
