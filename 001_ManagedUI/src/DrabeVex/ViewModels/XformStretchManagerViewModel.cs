/*
 * Exposes a stretch-transform dialog to data bindings by wrapping a native IXformStretchManager.
 * Buttons become commands that call native methods through RawNativeModel. Two enum options are
 * read and written as native ints. The other inputs are editable view models built over addresses
 * of fields inside the native object, so edits land in native storage. The constructor registers
 * one destroyer per command and editable value; during disposal each destroyer nulls its field,
 * raises PropertyChanged and disposes the old object, in registration order. Dispose keeps a
 * separate flag and always forwards to the base teardown.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels;

/// <summary>
/// Defines the interaction logic for the XformStretchManager dialog.
/// </summary>
public partial class XformStretchManagerViewModel : DialogViewModel12
{
  private bool m_IsDisposed;
  /// <summary>
  /// Command and editable fields stay non-null from construction until their destroyers run. After
  /// that, every matching property getter returns null.
  /// </summary>
  private ICommand m_SetCreateResultByCommand;
  private ICommand m_ReselectSelectionCommand;
  private ICommand m_SetApplyDistanceByCommand;
  private ICommand m_ReselectVectorCommand;
  private ICommand m_PreviewCommand;
  private ICommand m_FitCommand;
  private ICommand m_SelectColorCommand;
  private ICommand m_SelectLevelCommand;
  private EditableIntViewModel m_Number;
  private EditableBoolViewModel m_EnableApplyDistanceBy;
  private EditableDoubleViewModel m_X;
  private EditableDoubleViewModel m_Y;
  private EditableDoubleViewModel m_Z;
  private EditableDoubleViewModel m_Length;
  private EditableDoubleViewModel m_Angle;
  private EditableBoolViewModel m_AutoPreview;
  private EditableBoolViewModel m_UseNewAttributeLevel;
  private EditableBoolViewModel m_UseNewAttributeColor;
  private EditableIntViewModel m_Level;
  private EditableBoolViewModel m_SeparateByLevel;
  private EditableColorViewModel m_ResultColor;

  /// <summary>
  /// Parameterized commands receive a string parameter and route it to the OnSet...Command
  /// handlers, while the plain commands call straight into the native object when executed. Each
  /// editable view model is handed the address of a field inside the native object rather than a
  /// copied value.
  /// </summary>
  public unsafe XformStretchManagerViewModel(IXformStretchManager* nativeModel) : base(nativeModel)
  {
    this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
    this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
    this.m_ReselectSelectionCommand = new ActionCommand(() => this.RawNativeModel->ReselectSelection());
    this.RegisterPropertyDestroyer(this.DestroyReselectSelectionCommandProperty);
    this.m_SetApplyDistanceByCommand = new RelayParameterizedCommand(this.OnSetApplyDistanceByCommand);
    this.RegisterPropertyDestroyer(this.DestroySetApplyDistanceByCommandProperty);
    this.m_ReselectVectorCommand = new ActionCommand(() => this.RawNativeModel->ReselectVector());
    this.RegisterPropertyDestroyer(this.DestroyReselectVectorCommandProperty);
    this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
    this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
    this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
    this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
    this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
    this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
    this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
    this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
    // The field addresses come from the nativeModel parameter itself, not from RawNativeModel.
    this.m_Number = new EditableIntViewModel(&nativeModel->Number);
    this.RegisterPropertyDestroyer(this.DestroyNumberProperty);
    this.m_EnableApplyDistanceBy = new EditableBoolViewModel(&nativeModel->EnableApplyDistanceBy);
    this.RegisterPropertyDestroyer(this.DestroyEnableApplyDistanceByProperty);
    this.m_X = new EditableDoubleViewModel(&nativeModel->X);
    this.RegisterPropertyDestroyer(this.DestroyXProperty);
    this.m_Y = new EditableDoubleViewModel(&nativeModel->Y);
    this.RegisterPropertyDestroyer(this.DestroyYProperty);
    this.m_Z = new EditableDoubleViewModel(&nativeModel->Z);
    this.RegisterPropertyDestroyer(this.DestroyZProperty);
    this.m_Length = new EditableDoubleViewModel(&nativeModel->Length);
    this.RegisterPropertyDestroyer(this.DestroyLengthProperty);
    this.m_Angle = new EditableDoubleViewModel(&nativeModel->Angle);
    this.RegisterPropertyDestroyer(this.DestroyAngleProperty);
    this.m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
    this.RegisterPropertyDestroyer(this.DestroyAutoPreviewProperty);
    this.m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
    this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeLevelProperty);
    this.m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
    this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeColorProperty);
    this.m_Level = new EditableIntViewModel(&nativeModel->Level);
    this.RegisterPropertyDestroyer(this.DestroyLevelProperty);
    this.m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
    this.RegisterPropertyDestroyer(this.DestroySeparateByLevelProperty);
    this.m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
    this.RegisterPropertyDestroyer(this.DestroyResultColorProperty);
  }

  /// <summary>
  /// The value is stored natively as an int and cast both ways with no range check. Native 1 reads
  /// as Move, and an undefined native value such as 5 comes back as an unnamed ResultMethod 5. The
  /// setter writes first and then raises PropertyChanged, so handlers that re-read the property see
  /// the new value.
  /// </summary>
  public unsafe ResultMethod CreateResultBy
  {
    get => (ResultMethod)this.RawNativeModel->CreateResultBy;
    set { this.RawNativeModel->CreateResultBy = (int)value; this.RaisePropertyChanged("CreateResultBy"); }
  }

  /// <summary>
  /// Follows the same int-backed pattern as CreateResultBy; setting AcrossAllCopies stores 1 in the
  /// native ApplyDistanceBy field.
  /// </summary>
  public unsafe TranslateDistanceMethod ApplyDistanceBy
  {
    get => (TranslateDistanceMethod)this.RawNativeModel->ApplyDistanceBy;
    set { this.RawNativeModel->ApplyDistanceBy = (int)value; this.RaisePropertyChanged("ApplyDistanceBy"); }
  }

  public EditableIntViewModel Number => this.m_Number;

  public EditableBoolViewModel EnableApplyDistanceBy => this.m_EnableApplyDistanceBy;

  public EditableDoubleViewModel X => this.m_X;

  public EditableDoubleViewModel Y => this.m_Y;

  public EditableDoubleViewModel Z => this.m_Z;

  public EditableDoubleViewModel Length => this.m_Length;

  public EditableDoubleViewModel Angle => this.m_Angle;

  public EditableBoolViewModel AutoPreview => this.m_AutoPreview;

  public EditableBoolViewModel UseNewAttributeLevel => this.m_UseNewAttributeLevel;

  public EditableBoolViewModel UseNewAttributeColor => this.m_UseNewAttributeColor;

  public EditableIntViewModel Level => this.m_Level;

  public EditableBoolViewModel SeparateByLevel => this.m_SeparateByLevel;

  public EditableColorViewModel ResultColor => this.m_ResultColor;

  /// <summary>
  /// Parses the string parameter by enum name, case-sensitively: "Move" becomes 1 and is written
  /// through CreateResultBy, which raises its change notice. A numeric string such as "7" also
  /// parses and is stored unchecked. An unknown name throws ArgumentException, and null throws
  /// ArgumentNullException, before anything is written.
  /// </summary>
  private void OnSetCreateResultByCommand(string value)
  {
    this.CreateResultBy = (XformStretchManagerViewModel.ResultMethod) Enum.Parse(typeof (XformStretchManagerViewModel.ResultMethod), value);
    // Keeps the view model reachable until the native write above has finished.
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Uses the same parsing rules as OnSetCreateResultByCommand, writing to ApplyDistanceBy;
  /// "BetweenEachCopy" stores 0.
  /// </summary>
  private void OnSetApplyDistanceByCommand(string value)
  {
    this.ApplyDistanceBy = (XformStretchManagerViewModel.TranslateDistanceMethod) Enum.Parse(typeof (XformStretchManagerViewModel.TranslateDistanceMethod), value);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // This m_IsDisposed is separate from the base class's private flag. The return inside try does
    // not skip the finally block, so base.Dispose(true) runs on every call, and that call is what
    // leads to the registered destroyers below.
    if (disposing)
    {
      try
      {
        if (!this.m_IsDisposed)
        {
          this.m_IsDisposed = true;
          return;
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
        ;
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }

  [DisplayName("SetCreateResultByCommand")]
  public ICommand SetCreateResultByCommand => this.m_SetCreateResultByCommand;

  private void DestroySetCreateResultByCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    // The field is copied before it is nulled, so PropertyChanged can publish null to bindings
    // while the old command is still usable. The copy is disposed only after listeners have been
    // told.
    ICommand createResultByCommand = this.m_SetCreateResultByCommand;
    this.m_SetCreateResultByCommand = null;
    this.RaisePropertyChanged("SetCreateResultByCommand");
    // The is test is false for null and for commands that are not IDisposable; either way, nothing
    // is disposed.
    if (createResultByCommand is IDisposable)
      ((IDisposable) createResultByCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("ReselectSelectionCommand")]
  public ICommand ReselectSelectionCommand => this.m_ReselectSelectionCommand;

  private void DestroyReselectSelectionCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand selectionCommand = this.m_ReselectSelectionCommand;
    this.m_ReselectSelectionCommand = null;
    this.RaisePropertyChanged("ReselectSelectionCommand");
    if (selectionCommand is IDisposable)
      ((IDisposable) selectionCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("SetApplyDistanceByCommand")]
  public ICommand SetApplyDistanceByCommand => this.m_SetApplyDistanceByCommand;

  private void DestroySetApplyDistanceByCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand applyDistanceByCommand = this.m_SetApplyDistanceByCommand;
    this.m_SetApplyDistanceByCommand = null;
    this.RaisePropertyChanged("SetApplyDistanceByCommand");
    if (applyDistanceByCommand is IDisposable)
      ((IDisposable) applyDistanceByCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("ReselectVectorCommand")]
  public ICommand ReselectVectorCommand => this.m_ReselectVectorCommand;

  private void DestroyReselectVectorCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand reselectVectorCommand = this.m_ReselectVectorCommand;
    this.m_ReselectVectorCommand = null;
    this.RaisePropertyChanged("ReselectVectorCommand");
    if (reselectVectorCommand is IDisposable)
      ((IDisposable) reselectVectorCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("PreviewCommand")]
  public ICommand PreviewCommand => this.m_PreviewCommand;

  private void DestroyPreviewCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand previewCommand = this.m_PreviewCommand;
    this.m_PreviewCommand = null;
    this.RaisePropertyChanged("PreviewCommand");
    if (previewCommand is IDisposable)
      ((IDisposable) previewCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("FitCommand")]
  public ICommand FitCommand => this.m_FitCommand;

  private void DestroyFitCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand fitCommand = this.m_FitCommand;
    this.m_FitCommand = null;
    this.RaisePropertyChanged("FitCommand");
    if (fitCommand is IDisposable)
      ((IDisposable) fitCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("SelectColorCommand")]
  public ICommand SelectColorCommand => this.m_SelectColorCommand;

  private void DestroySelectColorCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand selectColorCommand = this.m_SelectColorCommand;
    this.m_SelectColorCommand = null;
    this.RaisePropertyChanged("SelectColorCommand");
    if (selectColorCommand is IDisposable)
      ((IDisposable) selectColorCommand).Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("SelectLevelCommand")]
  public ICommand SelectLevelCommand => this.m_SelectLevelCommand;

  private void DestroySelectLevelCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand selectLevelCommand = this.m_SelectLevelCommand;
    this.m_SelectLevelCommand = null;
    this.RaisePropertyChanged("SelectLevelCommand");
    if (selectLevelCommand is IDisposable)
      ((IDisposable) selectLevelCommand).Dispose();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Editable values are disposed through a plain null check rather than an is IDisposable test. If
  /// the field is already null, the method only raises the notice.
  /// </summary>
  private void DestroyNumberProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableIntViewModel number = this.m_Number;
    this.m_Number = null;
    this.RaisePropertyChanged("Number");
    if (number != null)
      number.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyEnableApplyDistanceByProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableBoolViewModel applyDistanceBy = this.m_EnableApplyDistanceBy;
    this.m_EnableApplyDistanceBy = null;
    this.RaisePropertyChanged("EnableApplyDistanceBy");
    if (applyDistanceBy != null)
      applyDistanceBy.Dispose();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// X, Y and Z are torn down in this order because their destroyers were registered in that order
  /// in the constructor.
  /// </summary>
  private void DestroyXProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableDoubleViewModel x = this.m_X;
    this.m_X = null;
    this.RaisePropertyChanged("X");
    if (x != null)
      x.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyYProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableDoubleViewModel y = this.m_Y;
    this.m_Y = null;
    this.RaisePropertyChanged("Y");
    if (y != null)
      y.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyZProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableDoubleViewModel z = this.m_Z;
    this.m_Z = null;
    this.RaisePropertyChanged("Z");
    if (z != null)
      z.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyLengthProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableDoubleViewModel length = this.m_Length;
    this.m_Length = null;
    this.RaisePropertyChanged("Length");
    if (length != null)
      length.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyAngleProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableDoubleViewModel angle = this.m_Angle;
    this.m_Angle = null;
    this.RaisePropertyChanged("Angle");
    if (angle != null)
      angle.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyAutoPreviewProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableBoolViewModel autoPreview = this.m_AutoPreview;
    this.m_AutoPreview = null;
    this.RaisePropertyChanged("AutoPreview");
    if (autoPreview != null)
      autoPreview.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyUseNewAttributeLevelProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableBoolViewModel attributeLevel = this.m_UseNewAttributeLevel;
    this.m_UseNewAttributeLevel = null;
    this.RaisePropertyChanged("UseNewAttributeLevel");
    if (attributeLevel != null)
      attributeLevel.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyUseNewAttributeColorProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableBoolViewModel attributeColor = this.m_UseNewAttributeColor;
    this.m_UseNewAttributeColor = null;
    this.RaisePropertyChanged("UseNewAttributeColor");
    if (attributeColor != null)
      attributeColor.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyLevelProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableIntViewModel level = this.m_Level;
    this.m_Level = null;
    this.RaisePropertyChanged("Level");
    if (level != null)
      level.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroySeparateByLevelProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableBoolViewModel separateByLevel = this.m_SeparateByLevel;
    this.m_SeparateByLevel = null;
    this.RaisePropertyChanged("SeparateByLevel");
    if (separateByLevel != null)
      separateByLevel.Dispose();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// This destroyer was registered last, so it runs last. If any earlier destroyer throws, the
  /// multicast invocation stops and this one does not run.
  /// </summary>
  private void DestroyResultColorProperty()
  {
    this.m_InPropertyDestroyer = true;
    EditableColorViewModel resultColor = this.m_ResultColor;
    this.m_ResultColor = null;
    this.RaisePropertyChanged("ResultColor");
    if (resultColor != null)
      resultColor.Dispose();
    GC.KeepAlive(this);
  }

  public enum CplaneCoordinateMode
  {
    Default,
    LatheRadius,
    LatheDiameter,
  }

  /// <summary>
  /// The numeric values matter because CreateResultBy casts them straight to and from the native
  /// int: Copy is 0 and Move is 1. Reordering the members would change what the native side
  /// receives.
  /// </summary>
  public enum ResultMethod
  {
    Copy,
    Move,
  }

  /// <summary>
  /// These values are likewise cast directly to the native ApplyDistanceBy int: BetweenEachCopy is
  /// 0 and AcrossAllCopies is 1.
  /// </summary>
  public enum TranslateDistanceMethod
  {
    BetweenEachCopy,
    AcrossAllCopies,
  }
}
