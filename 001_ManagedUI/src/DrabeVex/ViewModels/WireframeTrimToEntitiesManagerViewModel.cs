/*
 * View model for the trim-to-entities dialog, whose Method property reads and writes the method
 * integer directly in the native model through RawNativeModel, keeping no managed copy. The
 * SetMethodCommand handler parses a string argument into the four-value TrimMethod enum and
 * assigns it to Method, which raises PropertyChanged. Destroyers for the command and the Trim
 * editor follow the same order as DialogViewModelBase3: clear the field, notify, then dispose.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  /// <summary />
  public partial class WireframeTrimToEntitiesManagerViewModel : DialogViewModelBase3
  {
    /// <summary />
    public enum TrimMethod : int
    {
      /// <summary>
      /// Values 0 to 3 match the first four members of the dynamic trim enum, so the same integers
      /// mean the same methods in both dialogs.
      /// </summary>
      Auto = 0,
      Trim1Entity = 1,
      Trim2Entities = 2,
      Trim3Entities = 3
    }

    bool m_IsDisposed;
    ICommand? m_SetMethodCommand;
    EditableBoolViewModel? m_Trim;

    /// <summary />
    public unsafe TrimMethod Method
    {
      // There is no range check: a native value of 9 comes back as (TrimMethod)9 rather than as an
      // error.
      get => (TrimMethod)this.RawNativeModel->Method;
      // The native model is written before the notification, so PropertyChanged handlers that read
      // Method see the new value.
      set { this.RawNativeModel->Method = (int)value; this.RaisePropertyChanged("Method"); }
    }

    /// <summary />
    [DisplayName("SetMethodCommand")]
    public ICommand? SetMethodCommand => m_SetMethodCommand;

    /// <summary />
    private void DestroySetMethodCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand? oldValue = m_SetMethodCommand;
      m_SetMethodCommand = null;
      this.RaisePropertyChanged("SetMethodCommand");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    private void DestroyTrimProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel? oldValue = m_Trim;
      m_Trim = null;
      this.RaisePropertyChanged("Trim");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary>
    /// Enum.Parse is case-sensitive and accepts names or numbers: "Trim2Entities" or "2" sets
    /// Method to 2. An unknown name throws ArgumentException, and null throws
    /// ArgumentNullException.
    /// </summary>
    void OnSetMethodCommand(string? value)
      => Method = (TrimMethod)Enum.Parse(typeof(TrimMethod), value);

    /// <summary>
    ///  Implements the derived class protected destructor.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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
        try { }
        finally { base.Dispose(false); }
      }
    }
  }
}
