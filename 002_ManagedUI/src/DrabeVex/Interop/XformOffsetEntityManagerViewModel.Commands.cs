/*
 * Exposes two enum-valued settings of the native offset entity manager, the result method and the
 * translate direction, as bindable properties that read and write native fields through
 * RawNativeModel. It also holds seven command properties that follow the base's
 * register-then-null-on-dispose lifecycle. The string command handlers parse an enum name and
 * assign it through these properties, so each change reaches the native object and raises
 * PropertyChanged. Disposal marks this instance as disposed and then hands off to the base chain,
 * which nulls the commands and releases the native handles.
 */
using global::System.Linq;


namespace DrabeVex.Interop
{
  public partial class XformOffsetEntityManagerViewModel : CommandDialogViewModelBase
  {
    private bool m_IsDisposed;
    private global::System.Windows.Input.ICommand m_SetCreateResultByCommand;
    private global::System.Windows.Input.ICommand m_SetDirectionCommand;
    private global::System.Windows.Input.ICommand m_SelectPositionCommand;
    private global::System.Windows.Input.ICommand m_PreviewCommand;
    private global::System.Windows.Input.ICommand m_FitCommand;
    private global::System.Windows.Input.ICommand m_SelectColorCommand;
    private global::System.Windows.Input.ICommand m_SelectLevelCommand;

    /// <summary>
    /// The native field holds a plain int, and the getter casts it without checking, so a value
    /// outside 0..3 comes back as an unnamed ResultMethod. For example, native 3 reads as Slot and
    /// native 0 reads as Move.
    /// </summary>
    public unsafe ResultMethod CreateResultBy
    {
      get
      {
        return (ResultMethod)this.RawNativeModel->CreateResultBy;
      }
      // Writes straight through to the native model and raises PropertyChanged on every set, even
      // when the value is unchanged.
      set
      {
        this.RawNativeModel->CreateResultBy = (int)value;
        this.RaisePropertyChanged("CreateResultBy");
      }
    }

    /// <summary>
    /// Uses the same int-to-enum cast as CreateResultBy: 0 is SelectedSide, 1 is OppositeSide, 2 is
    /// BothSides, and any other int passes through unnamed.
    /// </summary>
    public unsafe TranslateDirection Direction
    {
      get
      {
        return (TranslateDirection)this.RawNativeModel->Direction;
      }
      set
      {
        this.RawNativeModel->Direction = (int)value;
        this.RaisePropertyChanged("Direction");
      }
    }

    /// <summary>
    /// Unlike the dialog commands in the base, these have no Browsable(false), so property browsers
    /// list them.
    /// </summary>
    [global::System.ComponentModel.DisplayName("SetCreateResultBy")]
    public global::System.Windows.Input.ICommand SetCreateResultByCommand
    {
      get
      {
        return m_SetCreateResultByCommand;
      }
      // Follows the same lifecycle as the base command setters: a non-null value registers a
      // destroyer that nulls this property during teardown, and the replaced command is disposed
      // only after PropertyChanged fires.
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => SetCreateResultByCommand = command);
        }
        if (m_SetCreateResultByCommand != value) {
          global::System.Windows.Input.ICommand old = m_SetCreateResultByCommand;
          m_SetCreateResultByCommand = value;
          RaisePropertyChanged("SetCreateResultByCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("SetDirection")]
    public global::System.Windows.Input.ICommand SetDirectionCommand
    {
      get
      {
        return m_SetDirectionCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => SetDirectionCommand = command);
        }
        if (m_SetDirectionCommand != value) {
          global::System.Windows.Input.ICommand old = m_SetDirectionCommand;
          m_SetDirectionCommand = value;
          RaisePropertyChanged("SetDirectionCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("SelectPosition")]
    public global::System.Windows.Input.ICommand SelectPositionCommand
    {
      get
      {
        return m_SelectPositionCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => SelectPositionCommand = command);
        }
        if (m_SelectPositionCommand != value) {
          global::System.Windows.Input.ICommand old = m_SelectPositionCommand;
          m_SelectPositionCommand = value;
          RaisePropertyChanged("SelectPositionCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("Preview")]
    public global::System.Windows.Input.ICommand PreviewCommand
    {
      get
      {
        return m_PreviewCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => PreviewCommand = command);
        }
        if (m_PreviewCommand != value) {
          global::System.Windows.Input.ICommand old = m_PreviewCommand;
          m_PreviewCommand = value;
          RaisePropertyChanged("PreviewCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("Fit")]
    public global::System.Windows.Input.ICommand FitCommand
    {
      get
      {
        return m_FitCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => FitCommand = command);
        }
        if (m_FitCommand != value) {
          global::System.Windows.Input.ICommand old = m_FitCommand;
          m_FitCommand = value;
          RaisePropertyChanged("FitCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("SelectColor")]
    public global::System.Windows.Input.ICommand SelectColorCommand
    {
      get
      {
        return m_SelectColorCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => SelectColorCommand = command);
        }
        if (m_SelectColorCommand != value) {
          global::System.Windows.Input.ICommand old = m_SelectColorCommand;
          m_SelectColorCommand = value;
          RaisePropertyChanged("SelectColorCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    [global::System.ComponentModel.DisplayName("SelectLevel")]
    public global::System.Windows.Input.ICommand SelectLevelCommand
    {
      get
      {
        return m_SelectLevelCommand;
      }
      private set
      {
        if (value != null) {
            RegisterCommandDestroyer(command => SelectLevelCommand = command);
        }
        if (m_SelectLevelCommand != value) {
          global::System.Windows.Input.ICommand old = m_SelectLevelCommand;
          m_SelectLevelCommand = value;
          RaisePropertyChanged("SelectLevelCommand");
          (old as global::System.IDisposable)?.Dispose();
        }
        global::System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Converts the command parameter string to ResultMethod with Enum.Parse, which matches member
    /// names case-sensitively and also accepts numeric text: "Join" and "2" both write 2 to the
    /// native model. A null or unknown string throws before anything is written.
    /// </summary>
    private void OnSetCreateResultByCommand(string value)
    {
      CreateResultBy = (ResultMethod)global::System.Enum.Parse(typeof(ResultMethod), value);
      global::System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Parses the same way as OnSetCreateResultByCommand: "BothSides" writes 2 to the native
    /// Direction field, while an unrecognised string throws and leaves Direction unchanged.
    /// </summary>
    private void OnSetDirectionCommand(string value)
    {
      Direction = (TranslateDirection)global::System.Enum.Parse(typeof(TranslateDirection), value);
      global::System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The disposing path sets m_IsDisposed, and the finally block calls base.Dispose(true) even if
    /// that step throws. The other path only passes false on, and the base chain does nothing for
    /// false.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing) {
            try {
                if (!m_IsDisposed) {
                    m_IsDisposed = true;
                }
            } finally {
                base.Dispose(true);
            }
        } else {
            try {
            } finally {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Member values are the ints stored natively, not the declaration order: Move is 0 although
    /// Copy is listed first.
    /// </summary>
    public enum ResultMethod : int
    {
      Copy = 1,
      Move = 0,
      Join = 2,
      Slot = 3,
    }

    /// <summary>
    /// These are the ints stored in the native Direction field, counting up from 0.
    /// </summary>
    public enum TranslateDirection : int
    {
      SelectedSide = 0,
      OppositeSide = 1,
      BothSides = 2,
    }
  }
}
