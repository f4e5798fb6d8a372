/*
 * Declares the eight trim methods of the dynamic trim dialog and the destroyers for its three
 * child editors. Each destroyer clears its field and raises PropertyChanged with the property name
 * so bindings drop the child. Only then does it dispose the old child.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using System;

namespace DrabeVex.ViewModels
{
  /// <summary />
  public partial class WireframeDynamicTrimManagerViewModel : WireframeDynamicTrimDialogViewModelBase
  {
    /// <summary />
    public enum TrimMethod : int
    {
      /// <summary>
      /// The numeric values matter: AssignableValueViewModel2 casts native integers straight into
      /// this enum, so a native 5 becomes TrimToPoint.
      /// </summary>
      Auto = 0,
      Trim1Entity = 1,
      Trim2Entities = 2,
      Trim3Entities = 3,
      Divide = 4,
      TrimToPoint = 5,
      Lengthen = 6,
      Shorten = 7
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

    /// <summary />
    private void DestroyDistanceProperty()
    {
      m_InPropertyDestroyer = true;
      EditableDoubleViewModel? oldValue = m_Distance;
      m_Distance = null;
      this.RaisePropertyChanged("Distance");
      (oldValue as IDisposable)?.Dispose();
    }

    /// <summary />
    private void DestroyTrimUsingProperty()
    {
      m_InPropertyDestroyer = true;
      EditableTrimMethodViewModel? oldValue = m_TrimUsing;
      m_TrimUsing = null;
      this.RaisePropertyChanged("TrimUsing");
      (oldValue as IDisposable)?.Dispose();
    }
  }
}
