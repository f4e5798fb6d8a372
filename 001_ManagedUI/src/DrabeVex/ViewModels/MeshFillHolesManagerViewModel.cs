/*
 * Holds the settings and commands of a fill-holes dialog as child view models and ICommand fields,
 * grouped by category for a property grid, and disposes them through the base class's destroyer
 * chain. Each Destroy...Property method follows one order: set m_InPropertyDestroyer, take the old
 * value, null the field, raise PropertyChanged with the property's name, then dispose the old
 * value and keep this alive. Typed child view models are disposed directly when non-null, while
 * commands are disposed only if they implement IDisposable. Four nested view models add the same
 * guarded Dispose(bool) as the outer class, and four nested enums list named options.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace DrabeVex.ViewModels
{
  public class MeshFillHolesManagerViewModel : DialogCommandsViewModel4
  {
    /// <summary>
    /// Records the first Dispose(true); see Dispose for why later calls still reach the base.
    /// </summary>
    private bool m_IsDisposed;
    /// <summary>
    /// The four option fields hold the nested view model types declared at the bottom of this
    /// class.
    /// </summary>
    private EditableEntityMethodViewModel m_EntityMethodAs;
    private EditableCalculationTypeViewModel m_CalculationTypeAs;
    private EditableProjectionTypeViewModel m_ProjectionTypeAs;
    private EditableSmoothingMethodViewModel m_SmoothingMethodAs;
    /// <summary>
    /// Numeric, flag, level and color settings each sit in a shared editable view model, and each
    /// has a destroy method below that disposes it.
    /// </summary>
    private EditableDoubleViewModel m_Height;
    private EditableDoubleViewModel m_Angle;
    private EditableIntViewModel m_Points;
    private EditableIntViewModel m_MaximumIterations;
    private EditableBoolViewModel m_Smoothing;
    private EditableBoolViewModel m_UseNewAttributeColor;
    private EditableBoolViewModel m_UseNewAttributeLevel;
    private EditableIntViewModel m_Level;
    private EditableBoolViewModel m_AutomaticallyPreviewResults;
    /// <summary>
    /// Exposed through EntityReferences; its destroy method disposes the collection object itself.
    /// </summary>
    private EntityReferenceViewModelCollection m_EntityReferences;
    private EditableColorViewModel m_ResultColor;
    /// <summary>
    /// Command fields; their destroy methods dispose a command only when it implements IDisposable.
    /// </summary>
    private ICommand m_SelectCommand;
    private ICommand m_SelectColorCommand;
    private ICommand m_SelectLevelCommand;
    private ICommand m_RemoveHolesCommand;
    private ICommand m_SelectHolesCommand;
    private ICommand m_ReselectHolesCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    private ICommand m_PreviewCommand;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // On Dispose(true) the flag is set once, but the finally passes the call to the base every
      // time, a repeated call included, because a return inside try still runs the finally.
      if (disposing)
      {
        try
        {
          if (this.m_IsDisposed)
            return;
          this.m_IsDisposed = true;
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
          // When called from a finalizer this class frees nothing of its own; it only keeps the
          // object reachable until the base has run.
          GC.KeepAlive(this);
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    private void DestroyEntityMethodAsProperty()
    {
      // Flags the instance as inside a destroyer before the field is cleared and the notice is
      // raised.
      this.m_InPropertyDestroyer = true;
      MeshFillHolesManagerViewModel.EditableEntityMethodViewModel oldValue = this.m_EntityMethodAs;
      this.m_EntityMethodAs = null;
      // Listeners are told the value is now null before the old view model is disposed, so a
      // binding that re-reads EntityMethodAs never gets a disposed object.
      this.RaisePropertyChanged("EntityMethodAs");
      // A field that was never set, or has already been cleared, is skipped here.
      if (oldValue != null)
        oldValue.Dispose();
      // GC.KeepAlive marks this as live up to this point, so it cannot be finalized while the
      // destroyer is still working.
      GC.KeepAlive(this);
    }

    private void DestroyCalculationTypeAsProperty()
    {
      this.m_InPropertyDestroyer = true;
      // The old value is copied to a local first, because the field is nulled before it is
      // disposed.
      MeshFillHolesManagerViewModel.EditableCalculationTypeViewModel oldValue = this.m_CalculationTypeAs;
      this.m_CalculationTypeAs = null;
      this.RaisePropertyChanged("CalculationTypeAs");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Tears down the projection type choice in the same clear, notify, dispose order.
    /// </summary>
    private void DestroyProjectionTypeAsProperty()
    {
      this.m_InPropertyDestroyer = true;
      MeshFillHolesManagerViewModel.EditableProjectionTypeViewModel oldValue = this.m_ProjectionTypeAs;
      this.m_ProjectionTypeAs = null;
      this.RaisePropertyChanged("ProjectionTypeAs");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Tears down the smoothing method choice the same way.
    /// </summary>
    private void DestroySmoothingMethodAsProperty()
    {
      this.m_InPropertyDestroyer = true;
      MeshFillHolesManagerViewModel.EditableSmoothingMethodViewModel oldValue = this.m_SmoothingMethodAs;
      this.m_SmoothingMethodAs = null;
      this.RaisePropertyChanged("SmoothingMethodAs");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Height and Angle share EditableDoubleViewModel, but each destroyer clears and disposes only
    /// its own field.
    /// </summary>
    private void DestroyHeightProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableDoubleViewModel oldValue = this.m_Height;
      this.m_Height = null;
      this.RaisePropertyChanged("Height");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    private void DestroyAngleProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableDoubleViewModel oldValue = this.m_Angle;
      this.m_Angle = null;
      this.RaisePropertyChanged("Angle");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Points and MaximumIterations are EditableIntViewModel fields. The notice carries each
    /// property's name as a literal string, so renaming a property means changing the string too.
    /// </summary>
    private void DestroyPointsProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableIntViewModel oldValue = this.m_Points;
      this.m_Points = null;
      this.RaisePropertyChanged("Points");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    private void DestroyMaximumIterationsProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableIntViewModel oldValue = this.m_MaximumIterations;
      this.m_MaximumIterations = null;
      this.RaisePropertyChanged("MaximumIterations");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The name raised here must match the bound property name exactly, or listeners that filter on
    /// the name miss the change.
    /// </summary>
    private void DestroySmoothingProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = this.m_Smoothing;
      this.m_Smoothing = null;
      this.RaisePropertyChanged("Smoothing");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Clears the flag for a new color attribute before disposing it.
    /// </summary>
    private void DestroyUseNewAttributeColorProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = this.m_UseNewAttributeColor;
      this.m_UseNewAttributeColor = null;
      this.RaisePropertyChanged("UseNewAttributeColor");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    private void DestroyUseNewAttributeLevelProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = this.m_UseNewAttributeLevel;
      this.m_UseNewAttributeLevel = null;
      this.RaisePropertyChanged("UseNewAttributeLevel");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Level is an int view model, separate from the UseNewAttributeLevel flag cleared above.
    /// </summary>
    private void DestroyLevelProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableIntViewModel oldValue = this.m_Level;
      this.m_Level = null;
      this.RaisePropertyChanged("Level");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposes the automatic preview flag after listeners have seen it go null.
    /// </summary>
    private void DestroyAutomaticallyPreviewResultsProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableBoolViewModel oldValue = this.m_AutomaticallyPreviewResults;
      this.m_AutomaticallyPreviewResults = null;
      this.RaisePropertyChanged("AutomaticallyPreviewResults");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Grouped under Holes in a property grid. The getter returns the field directly, so it is null
    /// once its destroyer has run.
    /// </summary>
    [Category("Holes")]
    public EntityReferenceViewModelCollection EntityReferences
    {
      get
      {
        return this.m_EntityReferences;
      }
    }

    private void DestroyEntityReferencesProperty()
    {
      this.m_InPropertyDestroyer = true;
      EntityReferenceViewModelCollection oldValue = this.m_EntityReferences;
      // The cast on null only fixes the type of the assignment; the order is still clear, notify,
      // dispose.
      this.m_EntityReferences = (EntityReferenceViewModelCollection) null;
      this.RaisePropertyChanged("EntityReferences");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposes the result color view model with the same null check as the others.
    /// </summary>
    private void DestroyResultColorProperty()
    {
      this.m_InPropertyDestroyer = true;
      EditableColorViewModel oldValue = this.m_ResultColor;
      this.m_ResultColor = null;
      this.RaisePropertyChanged("ResultColor");
      if (oldValue != null)
        oldValue.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The getter returns null once DestroySelectCommandProperty has run, so a view bound to it is
    /// left with no command.
    /// </summary>
    [DisplayName("SelectCommand")]
    [Category("Selection")]
    public ICommand SelectCommand
    {
      get
      {
        return this.m_SelectCommand;
      }
    }

    private void DestroySelectCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_SelectCommand;
      this.m_SelectCommand = null;
      this.RaisePropertyChanged("SelectCommand");
      // The as-cast lets a command that holds no resources be dropped without a call; a disposable
      // one is disposed after the notice.
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Grouped with the color and level settings under New Attributes.
    /// </summary>
    [Category("New Attributes")]
    [DisplayName("SelectColorCommand")]
    public ICommand SelectColorCommand
    {
      get
      {
        return this.m_SelectColorCommand;
      }
    }

    private void DestroySelectColorCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_SelectColorCommand;
      this.m_SelectColorCommand = null;
      this.RaisePropertyChanged("SelectColorCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [Category("New Attributes")]
    [DisplayName("SelectLevelCommand")]
    public ICommand SelectLevelCommand
    {
      get
      {
        return this.m_SelectLevelCommand;
      }
    }

    private void DestroySelectLevelCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_SelectLevelCommand;
      this.m_SelectLevelCommand = null;
      this.RaisePropertyChanged("SelectLevelCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The commands from here to ListLostFocusCommand all sit under the Holes category.
    /// </summary>
    [Category("Holes")]
    [DisplayName("RemoveHolesCommand")]
    public ICommand RemoveHolesCommand
    {
      get
      {
        return this.m_RemoveHolesCommand;
      }
    }

    private void DestroyRemoveHolesCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_RemoveHolesCommand;
      this.m_RemoveHolesCommand = null;
      this.RaisePropertyChanged("RemoveHolesCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("SelectHolesCommand")]
    [Category("Holes")]
    public ICommand SelectHolesCommand
    {
      get
      {
        return this.m_SelectHolesCommand;
      }
    }

    private void DestroySelectHolesCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_SelectHolesCommand;
      this.m_SelectHolesCommand = null;
      this.RaisePropertyChanged("SelectHolesCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [Category("Holes")]
    [DisplayName("ReselectHolesCommand")]
    public ICommand ReselectHolesCommand
    {
      get
      {
        return this.m_ReselectHolesCommand;
      }
    }

    private void DestroyReselectHolesCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_ReselectHolesCommand;
      this.m_ReselectHolesCommand = null;
      this.RaisePropertyChanged("ReselectHolesCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("ListGotFocusCommand")]
    [Category("Holes")]
    public ICommand ListGotFocusCommand
    {
      get
      {
        return this.m_ListGotFocusCommand;
      }
    }

    private void DestroyListGotFocusCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_ListGotFocusCommand;
      this.m_ListGotFocusCommand = null;
      this.RaisePropertyChanged("ListGotFocusCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    [Category("Holes")]
    [DisplayName("ListLostFocusCommand")]
    public ICommand ListLostFocusCommand
    {
      get
      {
        return this.m_ListLostFocusCommand;
      }
    }

    private void DestroyListLostFocusCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_ListLostFocusCommand;
      this.m_ListLostFocusCommand = null;
      this.RaisePropertyChanged("ListLostFocusCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The only member in the Preview category.
    /// </summary>
    [Category("Preview")]
    [DisplayName("PreviewCommand")]
    public ICommand PreviewCommand
    {
      get
      {
        return this.m_PreviewCommand;
      }
    }

    private void DestroyPreviewCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      ICommand oldValue = this.m_PreviewCommand;
      this.m_PreviewCommand = null;
      this.RaisePropertyChanged("PreviewCommand");
      IDisposable disposable = oldValue as IDisposable;
      if (disposable != null)
        disposable.Dispose();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Option view model for EntityMethod; it adds only a local disposed flag to its base.
    /// </summary>
    public class EditableEntityMethodViewModel : AssignableValueViewModel3
    {
      private bool m_IsDisposed;

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // As in the outer class, a repeated Dispose(true) returns early but still runs
        // base.Dispose(true) through the finally.
        if (disposing)
        {
          try
          {
            if (this.m_IsDisposed)
              return;
            this.m_IsDisposed = true;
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
            GC.KeepAlive(this);
          }
          finally
          {
            base.Dispose(false);
          }
        }
      }
    }

    /// <summary>
    /// Same guarded Dispose as the nested class above, over AssignableCalculationValueViewModel.
    /// </summary>
    public class EditableCalculationTypeViewModel : AssignableCalculationValueViewModel
    {
      private bool m_IsDisposed;

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          try
          {
            if (this.m_IsDisposed)
              return;
            this.m_IsDisposed = true;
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
            GC.KeepAlive(this);
          }
          finally
          {
            base.Dispose(false);
          }
        }
      }
    }

    /// <summary>
    /// Same guarded Dispose, over EditableProjectionValue.
    /// </summary>
    public class EditableProjectionTypeViewModel : EditableProjectionValue
    {
      private bool m_IsDisposed;

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          try
          {
            if (this.m_IsDisposed)
              return;
            this.m_IsDisposed = true;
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
            GC.KeepAlive(this);
          }
          finally
          {
            base.Dispose(false);
          }
        }
      }
    }

    /// <summary>
    /// Same guarded Dispose, over EditableSmoothingValue.
    /// </summary>
    public class EditableSmoothingMethodViewModel : EditableSmoothingValue
    {
      private bool m_IsDisposed;

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          try
          {
            if (this.m_IsDisposed)
              return;
            this.m_IsDisposed = true;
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
            GC.KeepAlive(this);
          }
          finally
          {
            base.Dispose(false);
          }
        }
      }
    }

    /// <summary>
    /// Members take implicit values from zero in declaration order, Modify 0 and Copy 1, so
    /// reordering them changes the numbers stored for them.
    /// </summary>
    public enum EntityMethod
    {
      Modify,
      Copy,
    }

    /// <summary>
    /// EarClipping is 0 and PlanarProjection is 1.
    /// </summary>
    public enum CalculationType
    {
      EarClipping,
      PlanarProjection,
    }

    /// <summary>
    /// Grid is 0 and Disc is 1.
    /// </summary>
    public enum ProjectionType
    {
      Grid,
      Disc,
    }

    /// <summary>
    /// Four options valued 0 to 3 in order, from PreserveCurvature to Average.
    /// </summary>
    public enum SmoothingMethod
    {
      PreserveCurvature,
      MinimizeCurvature,
      MinimizeArea,
      Average,
    }
  }
}
