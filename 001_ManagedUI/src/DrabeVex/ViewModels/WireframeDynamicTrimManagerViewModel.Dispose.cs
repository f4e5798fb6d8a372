/*
 * Disposal part of the dynamic trim manager view model, which holds three child editors: a bool
 * for Trim, a double for Distance and a trim-method editor for TrimUsing. Dispose(true) marks it
 * disposed, then defers to the dialog base in a finally block.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels;

namespace DrabeVex.ViewModels
{
  /// <summary />
  public partial class WireframeDynamicTrimManagerViewModel : WireframeDynamicTrimDialogViewModelBase
  {
    bool m_IsDisposed;
    EditableBoolViewModel? m_Trim;
    EditableDoubleViewModel? m_Distance;
    EditableTrimMethodViewModel? m_TrimUsing;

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
