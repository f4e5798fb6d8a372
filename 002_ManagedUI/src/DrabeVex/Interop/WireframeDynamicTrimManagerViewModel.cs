/*
 * Extends the dialog model with three editable sub-models tied to fields of the native
 * IWireframeDynamicTrimManager: a bool for Trim, a double for Distance and a trim-method choice
 * for TrimUsing. The constructor builds each sub-model from the address of its native field, so
 * the children read and write the same native object as this model. Their private setters follow
 * the same steps as the command setters: register a destroyer delegate with the base, replace the
 * field only on a new reference, raise PropertyChanged, then dispose the old child. The nested
 * types give the trim-method child its native type and list the trim modes.
 */
#pragma warning disable
namespace DrabeVex.Interop
{
  using System;
  using System.CodeDom.Compiler;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Runtime.ExceptionServices;

  public class WireframeDynamicTrimManagerViewModel : DrabeVex.Interop.DialogViewModel5
  {
    private bool m_IsDisposed;
    private ManagedUI.Interop.EditableBoolViewModel m_Trim;
    private ManagedUI.Interop.EditableDoubleViewModel m_Distance;
    private WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel m_TrimUsing;

    public unsafe WireframeDynamicTrimManagerViewModel(IWireframeDynamicTrimManager* nativeModel) : base(nativeModel)
    {
      // &nativeModel->Trim points into the native manager itself, so each child is valid only
      // while that native object lives.
      Trim = new ManagedUI.Interop.EditableBoolViewModel(&nativeModel->Trim);
      Distance = new ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Distance);
      TrimUsing = new WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel(&nativeModel->TrimUsing);
    }

    public ManagedUI.Interop.EditableBoolViewModel Trim
    {
      get
      {
        return m_Trim;
      }
      private set
      {
        // Casting to object forces a reference comparison even if these types overload ==. A null
        // assignment registers nothing, so a destroyer that sets null does not add another
        // destroyer.
        if ((object)value != null) RegisterDynamicBoolDestroyer(trim => Trim = trim);
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_Trim;
        if ((object)oldValue != (object)value)
        {
          m_Trim = value;
          RaisePropertyChanged("Trim");
          // On the first assignment there is no old child to dispose.
          if ((object)oldValue != null)
          {
            oldValue.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableDoubleViewModel Distance
    {
      get
      {
        return m_Distance;
      }
      private set
      {
        if ((object)value != null) RegisterDynamicDoubleDestroyer(distance => Distance = distance);
        ManagedUI.Interop.EditableDoubleViewModel oldValue = m_Distance;
        if ((object)oldValue != (object)value)
        {
          m_Distance = value;
          RaisePropertyChanged("Distance");
          if ((object)oldValue != null)
          {
            oldValue.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel TrimUsing
    {
      get
      {
        return m_TrimUsing;
      }
      private set
      {
        if (value != null) RegisterDynamicTrimMethodDestroyer(trimUsing => TrimUsing = trimUsing);
        WireframeDynamicTrimManagerViewModel.EditableTrimMethodViewModel oldValue = m_TrimUsing;
        if ((object)oldValue != (object)value)
        {
          m_TrimUsing = value;
          RaisePropertyChanged("TrimUsing");
          if (oldValue != null)
          {
            oldValue.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [HandleProcessCorruptedStateExceptionsAttribute()]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The flag records that a disposing call has happened. It does not gate base.Dispose,
          // which runs on every call.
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
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    /// <summary>
    /// EditableTrimMethodViewModel provides ViewModel for native EditableTrimMethod.
    /// </summary>
    public class EditableTrimMethodViewModel : ManagedUI.Interop.AssignableTrimMethodViewModel
    {
      private bool m_IsDisposed;

      /// <summary>
      /// Adds no state. The pointer goes unchanged to AssignableTrimMethodViewModel and on to
      /// NotifyingViewModel, which holds it in a NativeTrimMethodOwner.
      /// </summary>
      public unsafe EditableTrimMethodViewModel(IWireframeDynamicTrimManager.IEditableTrimMethod* nativeModel) : base(nativeModel)
      {
      }

      [HandleProcessCorruptedStateExceptionsAttribute()]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Represents a trim method.
    /// </summary>
    public enum TrimMethod : int
    {
      /// <summary>
      /// The underlying values are fixed ints from 0 to 7. AssignableTrimMethodViewModel parses its
      /// command parameter by member name, so the string "Divide" yields 4, and renaming a member
      /// changes which strings a view must pass.
      /// </summary>
      Auto = 0,
      Trim1Entity = 1,
      Trim2Entities = 2,
      Trim3Entities = 3,
      Divide = 4,
      TrimToPoint = 5,
      Lengthen = 6,
      Shorten = 7,
    }
  }
}
