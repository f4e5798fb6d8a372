/*
 * Exposes a dialog's OK, Apply, Cancel and Help actions as bindable commands over a native mesh
 * check manager. The constructor builds each command as an ActionCommand that calls the matching
 * native method through RawNativeModel. It then registers a destroyer for that command through
 * RegisterPropertyDestroyer. A destroyer clears its property, raises PropertyChanged for it and
 * disposes the old command if it supports IDisposable. Dispose only records its own flag and
 * forwards to the base class.
 */
namespace DrabeVex.ViewModels
{
   using System;
   using System.ComponentModel;
   using System.Runtime.InteropServices;
   using System.Windows;
   using System.Windows.Input;
   using CNCSoftware.Mvvm;
   using ManagedUI.Interop;
   using System.Runtime.ExceptionServices;
   using QuameFen.MVVM;

   public class DialogCommandsViewModel3 : MeshCheckModelBase, IDisposable
   {
      /// <summary>
      /// Records the first Dispose(true) at this level; a repeat call still reaches
      /// base.Dispose(true).
      /// </summary>
      private bool m_IsDisposed;
   #region ICommand BindingOKProperty changed notification support
      private ICommand m_OKCommand;
      /// <summary>
      /// Read-only for bindings; the field changes only when DestroyOKCommandProperty sets it to
      /// null.
      /// </summary>
      [DisplayName("OKCommand")]
      [Browsable(false)]
      public ICommand OKCommand {
         get { return m_OKCommand; }
      }
      private void DestroyOKCommandProperty()
      {
         // Sets the shared teardown flag before the property is cleared and the notice is raised;
         // nothing in this class sets it back.
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_OKCommand;
         m_OKCommand = null;
         // Raised after the field is nulled but before disposal, so a listener that rereads
         // OKCommand gets null instead of a command that is about to be disposed.
         RaisePropertyChanged("OKCommand");
         // ICommand does not require IDisposable, so the as-cast leaves commands without it
         // undisposed.
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         // Keeps this object reachable until the teardown steps above are done.
         GC.KeepAlive(this);
      }
   #endregion
   #region ICommand BindingApplyProperty changed notification support
      private ICommand m_ApplyCommand;
      [Browsable(false)]
      [DisplayName("ApplyCommand")]
      public ICommand ApplyCommand {
         get { return m_ApplyCommand; }
      }
      /// <summary>
      /// Same steps as DestroyOKCommandProperty, applied to ApplyCommand.
      /// </summary>
      private void DestroyApplyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_ApplyCommand;
         m_ApplyCommand = null;
         RaisePropertyChanged("ApplyCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
   #endregion
   #region ICommand BindingCancelProperty changed notification support
      private ICommand m_CancelCommand;
      [DisplayName("CancelCommand")]
      [Browsable(false)]
      public ICommand CancelCommand {
         get { return m_CancelCommand; }
      }
      private void DestroyCancelCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_CancelCommand;
         m_CancelCommand = null;
         RaisePropertyChanged("CancelCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
   #endregion
   #region ICommand BindingHelpProperty changed notification support
      private ICommand m_HelpCommand;
      [DisplayName("HelpCommand")]
      [Browsable(false)]
      public ICommand HelpCommand {
         get { return m_HelpCommand; }
      }
      private void DestroyHelpCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_HelpCommand;
         m_HelpCommand = null;
         RaisePropertyChanged("HelpCommand");
         IDisposable disposableOldValue = oldValue as IDisposable;
         if (disposableOldValue != null)
            disposableOldValue.Dispose();
         GC.KeepAlive(this);
      }
   #endregion

      public unsafe DialogCommandsViewModel3(IMeshCheckManager* nativeModel) : base(nativeModel)
      {
         // The lambda reads RawNativeModel each time the command executes, not once here, and each
         // command is paired with its destroyer right after it is created.
         m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
         RegisterPropertyDestroyer(DestroyOKCommandProperty);
         m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
         RegisterPropertyDestroyer(DestroyApplyCommandProperty);
         m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
         RegisterPropertyDestroyer(DestroyCancelCommandProperty);
         m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
         RegisterPropertyDestroyer(DestroyHelpCommandProperty);
      }

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose( [MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         // The try block only flags this level; base.Dispose(true) sits in finally, so the base
         // teardown runs even if that step throws.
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
            // Finalizer path: nothing is released at this level, and only base.Dispose(false) is
            // called.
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
