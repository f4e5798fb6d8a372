using CNCSoftware.MVVM;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
namespace DrabeVex.ViewModels
{
   /// <summary>
   /// View model exposing the dialog's OK, Apply, Cancel and Help commands; each command is
   /// read-only and can be torn down by its destroyer method.
   /// </summary>
   public class DialogCommandsViewModel : ManagedUI.Interop.ViewModelBase4, IDisposable
   {
      #region Private fields

      bool m_IsDisposed = false;
      private ICommand m_OKCommand;
      private ICommand m_ApplyCommand;
      private ICommand m_CancelCommand;
      private ICommand m_HelpCommand;
      #endregion
      #region Constructors and destructor

      #region Finalizer

      #region Dispose pattern

      /// <param name="disposing">
      /// <see langword="true"/> when called from Dispose();
      /// <see langword="false" /> if called from the finalizer.
      /// </param>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Only the explicit Dispose path touches managed state; the finalizer path goes straight
         // to the base with false.
         if (disposing)
         {
            // There are no unmanaged resources to dispose, but there are managed resources that
            // extend IDisposable. Therefore we need to explicitly call Dispose() on all IDisposable
            // fields to properly cleanup those managed resources.
            // Do not move this code in to the finalizer, it causes heap corrupted exceptions.
            try
            {
               // The flag makes a second Dispose call a no-op for this class, while the base is
               // still called each time.
               if (!m_IsDisposed)
               {
                   m_IsDisposed = true;
                 }
            }
            finally
            {
               // Runs in finally so the base releases its native handles even if the local cleanup
               // throws.
               base.Dispose(true);
            }
            return;
         }
         // Do not write any code here!
         // Finalizers should call Dispose(false) and according to Microsoft should not write any code
         // otherwise (http://msdn.microsoft.com/en-us/library/b1yfkh5e.aspx):
         // There is an additional consideration when you use finalizers to release resources. If you do not call
         // the GC.SuppressFinalize method in the Dispose method, your disposed object will be finalized twice and
         // incur the additional cost of consuming processor cycles. For classes that use a finalizer, you should
         // always call the GC.SuppressFinalize method unless you are doing something unusual, such as an unmanaged
         // resource that overrides the Dispose(Boolean disposing) method.
         try
         {
            // Cleanup of unmanaged resources, if any, should be placed here.
         }
         finally
         {
            base.Dispose(false);
         }
      }
      #endregion

      #endregion


      #endregion
      #region Public properties

      #region IViewModelBase

      #endregion

      [DisplayName(nameof(OKCommand))]
      [Browsable(false)]
      public ICommand OKCommand
      {
         get
         {
             return m_OKCommand;
          }
      }

      /// <summary>
      /// Clears the field and raises the change before disposing the old command, so bindings never
      /// see a disposed command.
      /// </summary>
      private void DestroyOKCommandProperty()
      {
         // Marks that a destroyer is running; the flag is set here and never cleared in this
         // method.
         m_InPropertyDestroyer = true;
         ICommand temp = m_OKCommand;
         m_OKCommand = null;
         RaisePropertyChanged("OKCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         // Keeps this object reachable until the destroyer has finished its work.
         GC.KeepAlive(this);
      }

      [DisplayName(nameof(ApplyCommand))]
      [Browsable(false)]
      public ICommand ApplyCommand
      {
         get
         {
             return m_ApplyCommand;
          }
      }

      /// <summary>
      /// Same order as the OK destroyer: clear, notify, then dispose the old command.
      /// </summary>
      private void DestroyApplyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand temp = m_ApplyCommand;
         m_ApplyCommand = null;
         RaisePropertyChanged("ApplyCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         GC.KeepAlive(this);
      }

      [Browsable(false)]
      [DisplayName(nameof(CancelCommand))]
      public ICommand CancelCommand
      {
         get
         {
             return m_CancelCommand;
          }
      }

      /// <summary>
      /// Same order as the OK destroyer: clear, notify, then dispose the old command.
      /// </summary>
      private void DestroyCancelCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand temp = m_CancelCommand;
         m_CancelCommand = null;
         RaisePropertyChanged("CancelCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         GC.KeepAlive(this);
      }

      [Browsable(false)]
      [DisplayName(nameof(HelpCommand))]
      public ICommand HelpCommand
      {
         get
         {
             return m_HelpCommand;
          }
      }

      /// <summary>
      /// Same order as the OK destroyer: clear, notify, then dispose the old command.
      /// </summary>
      private void DestroyHelpCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand temp = m_HelpCommand;
         m_HelpCommand = null;
         RaisePropertyChanged("HelpCommand");
         if (temp is IDisposable)
         {
            ((IDisposable)temp).Dispose();
         }
         GC.KeepAlive(this);
      }
      #endregion

   }
}
