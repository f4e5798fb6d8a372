/*
 * Adds the OK, Apply, Cancel and Help commands to the native-backed view model base. Each command
 * has a private setter that stores the new value, raises PropertyChanged and then disposes the
 * replaced command if it implements IDisposable. A non-null assignment also registers that setter
 * with the base's command destroyer. Base teardown later calls every registered setter with null,
 * which releases whichever command is held at that moment. Dispose passes both the disposing and
 * the finalizing path straight to the base.
 */
namespace DrabeVex.Interop
{
 using ManagedUI.Interop;
 using System;
 using System.ComponentModel;
 using System.Runtime.ExceptionServices;
 using System.Runtime.InteropServices;
 using System.Windows.Input;

 public class DialogViewModelBase4 : NativeViewModelBase4, IDisposable
 {
  private ICommand m_OKCommand;
  
  [Browsable(false)]
  [DisplayName("OK")]
  public ICommand OKCommand
  {
   get
   {
    return m_OKCommand;
   }
   private set
   {
    // Each non-null set adds one more destroyer entry. If teardown runs two entries with null, the
    // first clears the command and the second finds null equal to null and does nothing, so
    // repeated entries are harmless.
    if (value != null)
     RegisterCommandDestroyer(newCommand => OKCommand = newCommand);
    ICommand m_OkCommand = m_OKCommand;
    if (m_OkCommand != value)
    {
     ICommand command = m_OkCommand;
     m_OKCommand = value;
     // PropertyChanged fires before the old command is disposed, so handlers already see the new
     // value while the old object is still usable.
     RaisePropertyChanged("OKCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    // Keeps this object reachable until the setter has finished.
    GC.KeepAlive(this);
   }
  }

  private ICommand m_ApplyCommand;
  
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
    if (value != null)
     RegisterCommandDestroyer(newCommand => ApplyCommand = newCommand);
    ICommand m_ApplyCommand1 = m_ApplyCommand;
    if (m_ApplyCommand1 != value)
    {
     ICommand command = m_ApplyCommand1;
     m_ApplyCommand = value;
     RaisePropertyChanged("ApplyCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private ICommand m_CancelCommand;
  
  [Browsable(false)]
  [DisplayName("Cancel")]
  public ICommand CancelCommand
  {
   get
   {
    return m_CancelCommand;
   }
   private set
   {
    if (value != null)
     RegisterCommandDestroyer(newCommand => CancelCommand = newCommand);
    ICommand cancelCommand = m_CancelCommand;
    if (cancelCommand != value)
    {
     ICommand command = cancelCommand;
     m_CancelCommand = value;
     RaisePropertyChanged("CancelCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }

  private ICommand m_HelpCommand;
  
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
    if (value != null)
     RegisterCommandDestroyer(newCommand => HelpCommand = newCommand);
    ICommand helpCommand = m_HelpCommand;
    if (helpCommand != value)
    {
     ICommand command = helpCommand;
     m_HelpCommand = value;
     RaisePropertyChanged("HelpCommand");
     IDisposable disposable = (IDisposable) (command as IDisposable);
     if (disposable != null)
      disposable.Dispose();
    }
    GC.KeepAlive(this);
   }
  }
  
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   // Both branches put the base call in finally and leave the try part empty, so the base is
   // reached on both paths.
   if (!disposing)
    try
    {
    }
    finally
    {
     base.Dispose(false);
    }
   else
   {
    try
    {
    }
    finally
    {
     base.Dispose(true);
    }
   }
  }
 }
}
