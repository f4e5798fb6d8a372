/*
 * Spline refit manager view model. Its two enum-typed settings live directly in the native manager
 * reached through RawNativeModel, and each setter writes the value as an int and then raises
 * PropertyChanged. String-parameter handlers parse a member name into these enums and assign it
 * through the same setters. Command and editable-value fields are torn down by destroyers that
 * null the field, notify, then dispose the old object. Dispose marks this level and delegates to
 * the base class.
 */
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  public partial class WireframeSplineRefitManagerViewModel 
    : WireframeSplineDialogViewModel
  {
    /// <summary>
    /// Stored natively as its ordinal: Delete is 0 and Keep is 1. Reordering the members changes
    /// what the native side receives.
    /// </summary>
    public enum OriginalSplineOption
    {
      Delete,
      Keep,
    };

    /// <summary>
    /// Stored natively as its ordinal: Blend is 0 and Break is 1.
    /// </summary>
    public enum SharpNodeHandlingOption
    {
      Blend,
      Break,
    };

    #region Fields
    private bool m_IsDisposed;
    private ICommand m_ReselectChainsCommand;
    private ICommand m_SetOriginalSplineActionCommand;
    private ICommand m_SetSharpNodeHandlingActionCommand;
    private EditableDoubleViewModel m_CurveChordalDeviation;
    private EditableDoubleViewModel m_SharpCornerDetectionAngle;
    private EditableDoubleViewModel m_BlendDistance;
    private EditableBoolViewModel m_AllowAdditionalControls;
    #endregion

    /// <summary>
    /// What becomes of the original spline, kept in the native manager.
    /// </summary>
    public unsafe OriginalSplineOption OriginalSplineAction
    {
      // A plain int cast. A native value of 1 reads as Keep, while a value with no member, such as
      // 5, yields an undefined enum value rather than an exception.
      get { return (OriginalSplineOption)this.RawNativeModel->OriginalSplineAction; }
      set
      {
        // Writes straight through to native memory with no equality check, so PropertyChanged is
        // raised on every assignment, including one that sets the same value.
        this.RawNativeModel->OriginalSplineAction = (int)value;
        this.RaisePropertyChanged("OriginalSplineAction");
      }
    }

    /// <summary>
    /// How sharp nodes are handled, kept in the native manager.
    /// </summary>
    public unsafe SharpNodeHandlingOption SharpNodeHandlingAction
    {
      get { return (SharpNodeHandlingOption)this.RawNativeModel->SharpNodeHandlingAction; }
      set
      {
        this.RawNativeModel->SharpNodeHandlingAction = (int)value;
        this.RaisePropertyChanged("SharpNodeHandlingAction");
      }
    }

    #region Properties
    [DisplayName("ReselectChainsCommand")]
    public ICommand ReselectChainsCommand { get { return m_ReselectChainsCommand; } }
    /// <summary>
    /// Sets m_InPropertyDestroyer, then nulls the field and raises the change before disposing the
    /// old command. Bindings that re-read the property therefore never reach a disposed object.
    /// </summary>
    void DestroyReselectChainsCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_ReselectChainsCommand; m_ReselectChainsCommand = null; this.RaisePropertyChanged("ReselectChainsCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    [DisplayName("SetOriginalSplineActionCommand")]
    public ICommand SetOriginalSplineActionCommand { get { return m_SetOriginalSplineActionCommand; } }
    void DestroySetOriginalSplineActionCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_SetOriginalSplineActionCommand; m_SetOriginalSplineActionCommand = null; this.RaisePropertyChanged("SetOriginalSplineActionCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    [DisplayName("SetSharpNodeHandlingActionCommand")]
    public ICommand SetSharpNodeHandlingActionCommand { get { return m_SetSharpNodeHandlingActionCommand; } }
    void DestroySetSharpNodeHandlingActionCommandProperty()
    { m_InPropertyDestroyer = true; var oldCommand = m_SetSharpNodeHandlingActionCommand; m_SetSharpNodeHandlingActionCommand = null; this.RaisePropertyChanged("SetSharpNodeHandlingActionCommand"); (oldCommand as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    /// <summary>
    /// The editable-value destroyers follow the same order: null the field, notify, then dispose
    /// the old value.
    /// </summary>
    void DestroyCurveChordalDeviationProperty()
    { m_InPropertyDestroyer = true; var oldValue = m_CurveChordalDeviation; m_CurveChordalDeviation = null; this.RaisePropertyChanged("CurveChordalDeviation"); (oldValue as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    void DestroySharpCornerDetectionAngleProperty()
    { m_InPropertyDestroyer = true; var oldValue = m_SharpCornerDetectionAngle; m_SharpCornerDetectionAngle = null; this.RaisePropertyChanged("SharpCornerDetectionAngle"); (oldValue as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    void DestroyBlendDistanceProperty()
    { m_InPropertyDestroyer = true; var oldValue = m_BlendDistance; m_BlendDistance = null; this.RaisePropertyChanged("BlendDistance"); (oldValue as IDisposable)?.Dispose(); GC.KeepAlive(this); }

    void DestroyAllowAdditionalControlsProperty()
    { m_InPropertyDestroyer = true; var oldValue = m_AllowAdditionalControls; m_AllowAdditionalControls = null; this.RaisePropertyChanged("AllowAdditionalControls"); (oldValue as IDisposable)?.Dispose(); GC.KeepAlive(this); }
    #endregion

    /// <summary>
    /// Enum.Parse matches member names case-sensitively, so "Keep" stores 1. "keep" or an empty
    /// string throws ArgumentException and leaves the setting unchanged. A numeric string such as
    /// "0" is also accepted and stores Delete.
    /// </summary>
    private void OnSetOriginalSplineActionCommand(string value)
    {
      this.OriginalSplineAction =
        (WireframeSplineRefitManagerViewModel.OriginalSplineOption)
        Enum.Parse(typeof(WireframeSplineRefitManagerViewModel.OriginalSplineOption),
        value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Parses the same way as the original-spline handler, so "Break" stores 1 in the native field
    /// and an unknown name throws before anything is written.
    /// </summary>
    private void OnSetSharpNodeHandlingActionCommand(string value)
    {
      this.SharpNodeHandlingAction =
        (WireframeSplineRefitManagerViewModel.SharpNodeHandlingOption)
        Enum.Parse(typeof(WireframeSplineRefitManagerViewModel.SharpNodeHandlingOption),
        value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only the disposing path marks this level. The try/finally guarantees that
      // base.Dispose(true) runs after it.
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
            m_IsDisposed = true;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

  }
}
