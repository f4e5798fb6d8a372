/*
 * Disposal layer for the nested trim-method editor: Dispose(true) flags this layer as disposed,
 * then lets AssignableValueViewModel2 release its own state from a finally block, while the
 * finalizer path forwards straight to the base.
 */
using ManagedUI.Interop;

namespace DrabeVex.ViewModels
{
  /// <summary />
  public partial class WireframeDynamicTrimManagerViewModel
  {
    /// <summary />
    public partial class EditableTrimMethodViewModel : AssignableValueViewModel2
    {
      bool m_IsDisposed;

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
}
