/*
 * Exposes OK, Apply, Cancel and Help as WPF commands over a native dialog model. The constructor
 * builds each command as an ActionCommand whose action calls the matching method on
 * RawNativeModel, which the base class supplies. Each command property has a private setter that
 * follows the same steps. It hands the base a setter delegate when the new value is non-null and
 * swaps the field only when the reference changes. It then raises PropertyChanged and disposes the
 * replaced command if it is IDisposable. Dispose adds nothing of its own and passes the flag
 * through to the base.
 */
#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
  public class DialogViewModel5 : ManagedUI.Interop.NativeDynamicBackedViewModel
  {
    private ICommand m_OKCommand;
    /// <summary>
    /// OK
    /// </summary>
    [DisplayName("OK")]
    [Browsable(false)]
    public ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
      private set
      {
        // The delegate lets the base set this property later. The non-null guard means a later
        // call with null does not register another delegate. Each non-null assignment adds one
        // registration, so assigning twice leaves two.
        if (value != null) RegisterCommandDestroyer(command => OKCommand = command);
        try
        {
          // ICommand is an interface, so != compares references. Reassigning the same instance
          // raises no event and disposes nothing.
          if (m_OKCommand != value)
          {
            ICommand oldValue = m_OKCommand;
            m_OKCommand = value;
            RaisePropertyChanged("OKCommand");
            // The old command is disposed only after the new one is stored and announced, so
            // change handlers run while the old command is still usable.
            if (oldValue is IDisposable)
            {
              ((IDisposable)(oldValue)).Dispose();
            }
          }
        }
        finally
        {
          // Keeps this object reachable until the setter ends, even if a handler or Dispose
          // throws, so a finalizer cannot run against it mid-call.
          GC.KeepAlive(this);
        }
      }
    }
    private ICommand m_ApplyCommand;
    /// <summary>
    /// Apply
    /// </summary>
    [DisplayName("Apply")]
    [Browsable(false)]
    public ICommand ApplyCommand
    {
      get
      {
        return m_ApplyCommand;
      }
      private set
      {
        if (value != null) RegisterCommandDestroyer(command => ApplyCommand = command);
        try
        {
          if (m_ApplyCommand != value)
          {
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = value;
            RaisePropertyChanged("ApplyCommand");
            if (oldValue is IDisposable)
            {
              ((IDisposable)(oldValue)).Dispose();
            }
          }
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }
    private ICommand m_CancelCommand;
    /// <summary>
    /// Cancel
    /// </summary>
    [DisplayName("Cancel")]
    [Browsable(false)]
    public ICommand CancelCommand
    {
      get
      {
        return m_CancelCommand;
      }
      private set
      {
        if (value != null) RegisterCommandDestroyer(command => CancelCommand = command);
        try
        {
          if (m_CancelCommand != value)
          {
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = value;
            RaisePropertyChanged("CancelCommand");
            if (oldValue is IDisposable)
            {
              ((IDisposable)(oldValue)).Dispose();
            }
          }
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }
    private ICommand m_HelpCommand;
    /// <summary>
    /// Help
    /// </summary>
    [DisplayName("Help")]
    [Browsable(false)]
    public ICommand HelpCommand
    {
      get
      {
        return m_HelpCommand;
      }
      private set
      {
        if (value != null) RegisterCommandDestroyer(command => HelpCommand = command);
        try
        {
          if (m_HelpCommand != value)
          {
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = value;
            RaisePropertyChanged("HelpCommand");
            if (oldValue is IDisposable)
            {
              ((IDisposable)(oldValue)).Dispose();
            }
          }
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }
    public unsafe DialogViewModel5(IWireframeDynamicTrimManager* nativeModel) : base(nativeModel)
    {
      // The lambdas read RawNativeModel each time a command runs, not when it is built, so they go
      // through whatever pointer the base holds at that moment.
      OKCommand = new ActionCommand(() => RawNativeModel->OK());
      ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
      CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
      HelpCommand = new ActionCommand(() => RawNativeModel->Help());
    }
    /// <summary>
    /// Releases the unmanaged resources allocated by this object and optionally releases the managed resources.
    /// The method further calls Dispose of its base type.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    [HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // There is nothing to release at this level. Each branch forwards the same flag to the base,
      // so the base cleanup is all that runs.
      if (disposing)
      {
        try
        {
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
          base.Dispose(false);
        }
      }
    }
  }
}
