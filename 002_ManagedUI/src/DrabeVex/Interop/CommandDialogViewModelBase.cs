/*
 * Adds the four standard dialog commands, OK, Apply, Cancel and Help, on top of the native-model
 * view model base, and passes disposal straight through to it. Each command setter feeds the
 * base's teardown: assigning a non-null command registers a callback that later sets that property
 * back to null. The base's DtorCoreImpl runs all such callbacks during Dispose(true). That null
 * assignment raises PropertyChanged and disposes the previous command if it implements
 * IDisposable.
 */
namespace DrabeVex.Interop
{
  public class CommandDialogViewModelBase : global::ManagedUI.Interop.NativeModelViewModelBase3, global::System.IDisposable
  {
    private global::System.Windows.Input.ICommand m_OKCommand;
    private global::System.Windows.Input.ICommand m_ApplyCommand;
    private global::System.Windows.Input.ICommand m_CancelCommand;
    private global::System.Windows.Input.ICommand m_HelpCommand;

    /// <summary>
    /// Browsable(false) hides these commands from property browsers, which the base type's
    /// ExpandableObjectConverter supports; DisplayName only sets the label shown.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.DisplayName("OK")]
    public global::System.Windows.Input.ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
      // The order matters: the field changes and PropertyChanged fires before the old command is
      // disposed, so listeners never see a disposed command as the current one. Each non-null
      // assignment, even of the same instance, registers one more destroyer. The extra ones do no
      // harm, because the second null assignment finds the field already null and does nothing.
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => OKCommand = command);
        }
        // ICommand has no equality operator, so != compares references; assigning the same object
        // again raises no event and disposes nothing.
        if (m_OKCommand != value) {
          global::System.Windows.Input.ICommand old = m_OKCommand;
          m_OKCommand = value;
          RaisePropertyChanged("OKCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.DisplayName("Apply")]
    public global::System.Windows.Input.ICommand ApplyCommand
    {
      get
      {
        return m_ApplyCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => ApplyCommand = command);
        }
        if (m_ApplyCommand != value) {
          global::System.Windows.Input.ICommand old = m_ApplyCommand;
          m_ApplyCommand = value;
          RaisePropertyChanged("ApplyCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.DisplayName("Cancel")]
    public global::System.Windows.Input.ICommand CancelCommand
    {
      get
      {
        return m_CancelCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => CancelCommand = command);
        }
        if (m_CancelCommand != value) {
          global::System.Windows.Input.ICommand old = m_CancelCommand;
          m_CancelCommand = value;
          RaisePropertyChanged("CancelCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.DisplayName("Help")]
    public global::System.Windows.Input.ICommand HelpCommand
    {
      get
      {
        return m_HelpCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => HelpCommand = command);
        }
        if (m_HelpCommand != value) {
          global::System.Windows.Input.ICommand old = m_HelpCommand;
          m_HelpCommand = value;
          RaisePropertyChanged("HelpCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Either branch passes the same flag on; base.Dispose(false) does no work, so all teardown
    /// happens on the true path.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing) {
            base.Dispose(true);
        } else {
            base.Dispose(false);
        }
    }
  }
}
