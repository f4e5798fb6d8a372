/*
 * Dialog view model layer over the trim-to-entities native base. It exposes four optional commands
 * (OK, Apply, Cancel, Help) as read-only properties backed by fields. Each command has a private
 * destroyer that clears the field, notifies bindings, then disposes the old command if it
 * implements IDisposable. Dispose(true) marks this layer disposed and then, in a finally block,
 * hands off to the base, whose cleanup invokes whatever destroyers were registered.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  /// <summary />
  public class DialogViewModelBase3 : TrimToEntitiesNativeViewModelBase, IDisposable
  {
    /// <summary>
    /// Set when the first Dispose(true) call reaches this layer.
    /// </summary>
    bool m_IsDisposed;
    ICommand? m_OKCommand;
    ICommand? m_ApplyCommand;
    ICommand? m_CancelCommand;
    ICommand? m_HelpCommand;

    /// <summary />
    [DisplayName("OKCommand")]
    [Browsable(false)]
    public ICommand? OKCommand => m_OKCommand;

    /// <summary />
    private void DestroyOKCommandProperty()
    {
      m_InPropertyDestroyer = true;
      // The old command is captured before the field is cleared, so listeners see null in
      // OKCommand during the notification and the command is disposed only afterwards.
      ICommand? oldValue = m_OKCommand;
      m_OKCommand = null;
      this.RaisePropertyChanged("OKCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    [DisplayName("ApplyCommand")]
    [Browsable(false)]
    public ICommand? ApplyCommand => m_ApplyCommand;

    /// <summary />
    private void DestroyApplyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_ApplyCommand;
      m_ApplyCommand = null;
      this.RaisePropertyChanged("ApplyCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    [DisplayName("CancelCommand")]
    [Browsable(false)]
    public ICommand? CancelCommand => m_CancelCommand;

    /// <summary />
    private void DestroyCancelCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_CancelCommand;
      m_CancelCommand = null;
      this.RaisePropertyChanged("CancelCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    [Browsable(false)]
    [DisplayName("HelpCommand")]
    public ICommand? HelpCommand => m_HelpCommand;

    /// <summary />
    private void DestroyHelpCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_HelpCommand;
      m_HelpCommand = null;
      this.RaisePropertyChanged("HelpCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary>
    ///  Implements the derived class protected destructor.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed path: mark this layer disposed, then run the base cleanup in finally so it happens
      // even if the marking step throws.
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // The finalizer path touches no managed fields and only forwards to the base.
        try { }
        finally { base.Dispose(false); }
      }
    }
  }
}
