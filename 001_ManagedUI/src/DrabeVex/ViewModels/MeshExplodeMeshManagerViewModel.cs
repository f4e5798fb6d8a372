/*
 * Wraps a native mesh explode manager for data binding. The constructor wraps each native editable
 * value (the flags, the three tolerances, the level, the color and the copy-or-modify choice) in a
 * managed editable view model. It also wraps each native action in a command that calls back
 * through RawNativeModel. Each wrapper is paired at once with a destroyer passed to
 * RegisterPropertyDestroyer, and the getters simply hand the wrappers out. At teardown each
 * destroyer nulls its field, raises PropertyChanged with the property's name, and only then
 * disposes the old wrapper. The nested EditableResultMethodViewModel gives the ResultMethod enum
 * the same editable-value handling.
 */
#region Used Namespaces
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Specialized;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;
    using global::System.Xml;
    using global::ManagedUI.Interop;
#endregion

namespace DrabeVex.ViewModels
{
  /// <summary>
  /// Exposes one getter per native setting and one ICommand per native action; every field is set
  /// in the constructor and becomes null only when its destroyer runs.
  /// </summary>
  public class MeshExplodeMeshManagerViewModel : DialogButtonsViewModel
  {
    /// <summary>
    /// Set on the first Dispose(true); the override only flips it, and base.Dispose(true) still
    /// runs on every call.
    /// </summary>
    private bool m_IsDisposed;

    private EditableBoolViewModel m_SplitDisjointedMesh;

    /// <summary>
    /// Holds the Copy or Modify choice through the nested EditableResultMethodViewModel, whose
    /// AssignValueCommand sets the value from a string.
    /// </summary>
    private MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel m_ResultUsing;

    /// <summary>
    /// Wraps the native Flatness value; the start and end of a slider drag on it are sent
    /// separately through the two Flatness drag commands.
    /// </summary>
    private EditableDoubleViewModel m_Flatness;

    private EditableDoubleViewModel m_EdgeAngleTolerance;

    private EditableDoubleViewModel m_MergePercentage;

    private EditableBoolViewModel m_UseNewAttributeLevel;

    private EditableBoolViewModel m_UseNewAttributeColor;

    /// <summary>
    /// Wraps the native PreviewOn flag under the name Preview; m_PreviewCommand calls the native
    /// Preview action and does not touch this flag.
    /// </summary>
    private EditableBoolViewModel m_Preview;

    /// <summary>
    /// Wraps the native integer Level; SelectLevelCommand calls native SelectLevel and does not
    /// write this field from managed code.
    /// </summary>
    private EditableIntViewModel m_Level;

    private EditableBoolViewModel m_SeparateByLevel;

    private EditableColorViewModel m_ResultColor;

    /// <summary>
    /// Each command field holds an ActionCommand whose lambda reads RawNativeModel when the command
    /// executes, not when it is built.
    /// </summary>
    private ICommand m_SelectColorCommand;

    private ICommand m_SelectLevelCommand;

    private ICommand m_SelectMeshCommand;

    private ICommand m_PreviewCommand;

    /// <summary>
    /// Every slider has a separate start command and completed command, so the native side gets one
    /// call when a drag begins and another when it ends.
    /// </summary>
    private ICommand m_FlatnessSliderDragCompletedCommand;

    private ICommand m_FlatnessSliderDragStartedCommand;

    private ICommand m_EdgeAngleToleranceSliderDragCompletedCommand;

    private ICommand m_EdgeAngleToleranceSliderDragStartedCommand;

    private ICommand m_MergePercentageSliderDragCompletedCommand;

    private ICommand m_MergePercentageSliderDragStartedCommand;

    /// <summary>
    /// Takes the address of each native member, for example &amp;nativeModel-&gt;Flatness, so every
    /// wrapper points into the native model itself; nativeModel must stay valid for as long as
    /// these wrappers live. Each wrapper's destroyer is registered straight after the wrapper is
    /// created, before the next wrapper is made.
    /// </summary>
    public unsafe MeshExplodeMeshManagerViewModel(IMeshExplodeMeshManager* nativeModel) : base(nativeModel)
    {
      m_SplitDisjointedMesh = new EditableBoolViewModel(&nativeModel->SplitDisjointedMesh);
      RegisterPropertyDestroyer(DestroySplitDisjointedMeshProperty);
      m_ResultUsing = new MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel(&nativeModel->ResultUsing);
      RegisterPropertyDestroyer(DestroyResultUsingProperty);
      m_Flatness = new EditableDoubleViewModel(&nativeModel->Flatness);
      RegisterPropertyDestroyer(DestroyFlatnessProperty);
      m_EdgeAngleTolerance = new EditableDoubleViewModel(&nativeModel->EdgeAngleTolerance);
      RegisterPropertyDestroyer(DestroyEdgeAngleToleranceProperty);
      m_MergePercentage = new EditableDoubleViewModel(&nativeModel->MergePercentage);
      RegisterPropertyDestroyer(DestroyMergePercentageProperty);
      m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
      RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
      m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
      RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
      // The native member is PreviewOn while the managed property and its PropertyChanged name are
      // both Preview.
      m_Preview = new EditableBoolViewModel(&nativeModel->PreviewOn);
      RegisterPropertyDestroyer(DestroyPreviewProperty);
      m_Level = new EditableIntViewModel(&nativeModel->Level);
      RegisterPropertyDestroyer(DestroyLevelProperty);
      m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
      RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
      m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
      RegisterPropertyDestroyer(DestroyResultColorProperty);
      // Executing any of these commands needs the native model to be alive, because each lambda
      // calls through RawNativeModel on every Execute.
      m_SelectColorCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectColor());
      RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
      m_SelectLevelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectLevel());
      RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
      m_SelectMeshCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->SelectMesh());
      RegisterPropertyDestroyer(DestroySelectMeshCommandProperty);
      m_PreviewCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Preview());
      RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
      // FlatnessSliderDragCompleted and FlatnessSliderDragStarted are distinct native calls, so
      // bind each to the matching slider event and not both to one.
      m_FlatnessSliderDragCompletedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->FlatnessSliderDragCompleted());
      RegisterPropertyDestroyer(DestroyFlatnessSliderDragCompletedCommandProperty);
      m_FlatnessSliderDragStartedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->FlatnessSliderDragStarted());
      RegisterPropertyDestroyer(DestroyFlatnessSliderDragStartedCommandProperty);
      m_EdgeAngleToleranceSliderDragCompletedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EdgeAngleToleranceSliderDragCompleted());
      RegisterPropertyDestroyer(DestroyEdgeAngleToleranceSliderDragCompletedCommandProperty);
      m_EdgeAngleToleranceSliderDragStartedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->EdgeAngleToleranceSliderDragStarted());
      RegisterPropertyDestroyer(DestroyEdgeAngleToleranceSliderDragStartedCommandProperty);
      m_MergePercentageSliderDragCompletedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->MergePercentageSliderDragCompleted());
      RegisterPropertyDestroyer(DestroyMergePercentageSliderDragCompletedCommandProperty);
      m_MergePercentageSliderDragStartedCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->MergePercentageSliderDragStarted());
      RegisterPropertyDestroyer(DestroyMergePercentageSliderDragStartedCommandProperty);
    }

    /// <summary>
    /// The getters never create a wrapper, so after teardown they return null; bindings learn of
    /// that from the PropertyChanged raised by the matching destroyer.
    /// </summary>
    public EditableBoolViewModel SplitDisjointedMesh
    {
      get
      {
        return m_SplitDisjointedMesh;
      }
    }

    public MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel ResultUsing
    {
      get
      {
        return m_ResultUsing;
      }
    }

    public EditableDoubleViewModel Flatness
    {
      get
      {
        return m_Flatness;
      }
    }

    public EditableDoubleViewModel EdgeAngleTolerance
    {
      get
      {
        return m_EdgeAngleTolerance;
      }
    }

    public EditableDoubleViewModel MergePercentage
    {
      get
      {
        return m_MergePercentage;
      }
    }

    public EditableBoolViewModel UseNewAttributeLevel
    {
      get
      {
        return m_UseNewAttributeLevel;
      }
    }

    public EditableBoolViewModel UseNewAttributeColor
    {
      get
      {
        return m_UseNewAttributeColor;
      }
    }

    public EditableBoolViewModel Preview
    {
      get
      {
        return m_Preview;
      }
    }

    public EditableIntViewModel Level
    {
      get
      {
        return m_Level;
      }
    }

    public EditableBoolViewModel SeparateByLevel
    {
      get
      {
        return m_SeparateByLevel;
      }
    }

    public EditableColorViewModel ResultColor
    {
      get
      {
        return m_ResultColor;
      }
    }

    /// <summary>
    /// Clears the field and raises PropertyChanged before it disposes the old wrapper, so a binding
    /// that reads SplitDisjointedMesh again gets null and never a disposed object.
    /// m_InPropertyDestroyer flags that teardown is under way before the event fires.
    /// </summary>
    private void DestroySplitDisjointedMeshProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = m_SplitDisjointedMesh;
      m_SplitDisjointedMesh = null;
      RaisePropertyChanged("SplitDisjointedMesh");
      if (oldValue != null)
        oldValue.Dispose();
      // GC.KeepAlive keeps this instance reachable to the end of the method, so it cannot be
      // finalized while the old value is still being disposed.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same clear, notify, dispose order for ResultUsing; the old value is an
    /// EditableResultMethodViewModel, whose Dispose(true) chain ends in EditableValueBase detaching
    /// its two value observers.
    /// </summary>
    private void DestroyResultUsingProperty()
    {
      m_InPropertyDestroyer = true;
      MeshExplodeMeshManagerViewModel.EditableResultMethodViewModel oldValue = m_ResultUsing;
      m_ResultUsing = null;
      RaisePropertyChanged("ResultUsing");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Flatness teardown; the null check lets the destroyer run on a field that is already null
    /// without throwing.
    /// </summary>
    private void DestroyFlatnessProperty()
    {
      m_InPropertyDestroyer = true;
      EditableDoubleViewModel oldValue = m_Flatness;
      m_Flatness = null;
      RaisePropertyChanged("Flatness");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// EdgeAngleTolerance teardown in the same order: flag, clear, notify with the exact property
    /// name, then dispose.
    /// </summary>
    private void DestroyEdgeAngleToleranceProperty()
    {
      m_InPropertyDestroyer = true;
      EditableDoubleViewModel oldValue = m_EdgeAngleTolerance;
      m_EdgeAngleTolerance = null;
      RaisePropertyChanged("EdgeAngleTolerance");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// MergePercentage teardown; the string passed to RaisePropertyChanged must match the property
    /// name, or bindings would keep the disposed wrapper.
    /// </summary>
    private void DestroyMergePercentageProperty()
    {
      m_InPropertyDestroyer = true;
      EditableDoubleViewModel oldValue = m_MergePercentage;
      m_MergePercentage = null;
      RaisePropertyChanged("MergePercentage");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// UseNewAttributeLevel teardown, same order as the others.
    /// </summary>
    private void DestroyUseNewAttributeLevelProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = m_UseNewAttributeLevel;
      m_UseNewAttributeLevel = null;
      RaisePropertyChanged("UseNewAttributeLevel");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// UseNewAttributeColor teardown, same order as the others.
    /// </summary>
    private void DestroyUseNewAttributeColorProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = m_UseNewAttributeColor;
      m_UseNewAttributeColor = null;
      RaisePropertyChanged("UseNewAttributeColor");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Preview teardown; it disposes the wrapper of the native PreviewOn flag, not PreviewCommand.
    /// </summary>
    private void DestroyPreviewProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = m_Preview;
      m_Preview = null;
      RaisePropertyChanged("Preview");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Level teardown for the integer wrapper.
    /// </summary>
    private void DestroyLevelProperty()
    {
      m_InPropertyDestroyer = true;
      EditableIntViewModel oldValue = m_Level;
      m_Level = null;
      RaisePropertyChanged("Level");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// SeparateByLevel teardown, same order as the others.
    /// </summary>
    private void DestroySeparateByLevelProperty()
    {
      m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = m_SeparateByLevel;
      m_SeparateByLevel = null;
      RaisePropertyChanged("SeparateByLevel");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// ResultColor teardown for the color wrapper.
    /// </summary>
    private void DestroyResultColorProperty()
    {
      m_InPropertyDestroyer = true;
      EditableColorViewModel oldValue = m_ResultColor;
      m_ResultColor = null;
      RaisePropertyChanged("ResultColor");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// DisplayName repeats the property name for tools that read System.ComponentModel attributes,
    /// such as property grids.
    /// </summary>
    [DisplayName("SelectColorCommand")]
    public ICommand SelectColorCommand
    {
      get
      {
        return m_SelectColorCommand;
      }
    }

    /// <summary>
    /// ICommand does not extend IDisposable, so the old command is disposed only if its runtime
    /// type implements IDisposable; otherwise it is dropped after PropertyChanged fires.
    /// </summary>
    private void DestroySelectColorCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_SelectColorCommand;
      m_SelectColorCommand = null;
      RaisePropertyChanged("SelectColorCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("SelectLevelCommand")]
    public ICommand SelectLevelCommand
    {
      get
      {
        return m_SelectLevelCommand;
      }
    }

    /// <summary>
    /// SelectLevelCommand teardown with the same optional IDisposable check.
    /// </summary>
    private void DestroySelectLevelCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_SelectLevelCommand;
      m_SelectLevelCommand = null;
      RaisePropertyChanged("SelectLevelCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("SelectMeshCommand")]
    public ICommand SelectMeshCommand
    {
      get
      {
        return m_SelectMeshCommand;
      }
    }

    /// <summary>
    /// SelectMeshCommand teardown with the same optional IDisposable check.
    /// </summary>
    private void DestroySelectMeshCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_SelectMeshCommand;
      m_SelectMeshCommand = null;
      RaisePropertyChanged("SelectMeshCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("PreviewCommand")]
    public ICommand PreviewCommand
    {
      get
      {
        return m_PreviewCommand;
      }
    }

    /// <summary>
    /// PreviewCommand teardown; separate from DestroyPreviewProperty, which handles the flag
    /// wrapper.
    /// </summary>
    private void DestroyPreviewCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_PreviewCommand;
      m_PreviewCommand = null;
      RaisePropertyChanged("PreviewCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("FlatnessSliderDragCompletedCommand")]
    public ICommand FlatnessSliderDragCompletedCommand
    {
      get
      {
        return m_FlatnessSliderDragCompletedCommand;
      }
    }

    /// <summary>
    /// Flatness drag-completed command teardown.
    /// </summary>
    private void DestroyFlatnessSliderDragCompletedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_FlatnessSliderDragCompletedCommand;
      m_FlatnessSliderDragCompletedCommand = null;
      RaisePropertyChanged("FlatnessSliderDragCompletedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("FlatnessSliderDragStartedCommand")]
    public ICommand FlatnessSliderDragStartedCommand
    {
      get
      {
        return m_FlatnessSliderDragStartedCommand;
      }
    }

    /// <summary>
    /// Flatness drag-started command teardown.
    /// </summary>
    private void DestroyFlatnessSliderDragStartedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_FlatnessSliderDragStartedCommand;
      m_FlatnessSliderDragStartedCommand = null;
      RaisePropertyChanged("FlatnessSliderDragStartedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("EdgeAngleToleranceSliderDragCompletedCommand")]
    public ICommand EdgeAngleToleranceSliderDragCompletedCommand
    {
      get
      {
        return m_EdgeAngleToleranceSliderDragCompletedCommand;
      }
    }

    /// <summary>
    /// Edge angle drag-completed command teardown.
    /// </summary>
    private void DestroyEdgeAngleToleranceSliderDragCompletedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_EdgeAngleToleranceSliderDragCompletedCommand;
      m_EdgeAngleToleranceSliderDragCompletedCommand = null;
      RaisePropertyChanged("EdgeAngleToleranceSliderDragCompletedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("EdgeAngleToleranceSliderDragStartedCommand")]
    public ICommand EdgeAngleToleranceSliderDragStartedCommand
    {
      get
      {
        return m_EdgeAngleToleranceSliderDragStartedCommand;
      }
    }

    /// <summary>
    /// Edge angle drag-started command teardown.
    /// </summary>
    private void DestroyEdgeAngleToleranceSliderDragStartedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_EdgeAngleToleranceSliderDragStartedCommand;
      m_EdgeAngleToleranceSliderDragStartedCommand = null;
      RaisePropertyChanged("EdgeAngleToleranceSliderDragStartedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("MergePercentageSliderDragCompletedCommand")]
    public ICommand MergePercentageSliderDragCompletedCommand
    {
      get
      {
        return m_MergePercentageSliderDragCompletedCommand;
      }
    }

    /// <summary>
    /// Merge percentage drag-completed command teardown.
    /// </summary>
    private void DestroyMergePercentageSliderDragCompletedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_MergePercentageSliderDragCompletedCommand;
      m_MergePercentageSliderDragCompletedCommand = null;
      RaisePropertyChanged("MergePercentageSliderDragCompletedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("MergePercentageSliderDragStartedCommand")]
    public ICommand MergePercentageSliderDragStartedCommand
    {
      get
      {
        return m_MergePercentageSliderDragStartedCommand;
      }
    }

    /// <summary>
    /// Merge percentage drag-started command teardown.
    /// </summary>
    private void DestroyMergePercentageSliderDragStartedCommandProperty()
    {
      m_InPropertyDestroyer = true;
      ICommand oldValue = m_MergePercentageSliderDragStartedCommand;
      m_MergePercentageSliderDragStartedCommand = null;
      RaisePropertyChanged("MergePercentageSliderDragStartedCommand");
      IDisposable s = oldValue as IDisposable;
      if (s != null)
        s.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// With disposing true, the flag flips on the first call and base.Dispose(true) runs inside
    /// finally, so the base teardown happens even if the flag step throws; with disposing false
    /// only base.Dispose(false) runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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

    /// <summary>
    /// Native integers become this enum by a plain cast in AssignableEditableValue, so 0 maps to
    /// Copy and 1 to Modify, and any other integer yields an unnamed ResultMethod value.
    /// </summary>
    public enum ResultMethod
    {
      Copy = 0,

      Modify = 1
    }

    /// <summary>
    /// Binds the editable-value base classes to the native IEditableResultMethod interface and adds
    /// nothing beyond its own disposal.
    /// </summary>
    public class EditableResultMethodViewModel : ManagedUI.Interop.AssignableEditableValue
    {
      private bool m_IsDisposed;

      /// <summary>
      /// Passes the native pointer straight to AssignableEditableValue, which builds
      /// AssignValueCommand, while EditableValueBase below it builds the collections and observer
      /// handles.
      /// </summary>
      public unsafe EditableResultMethodViewModel(IMeshExplodeMeshManager.IEditableResultMethod* nativeModel) : base(nativeModel)
      {
      }

      /// <summary>
      /// Same pattern as the outer class: the flag flips once, and with disposing true
      /// base.Dispose(true) always runs in finally.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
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
}
