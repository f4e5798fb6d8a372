/*
 * Binds a dialog's controls to an IXformProjectManager native model. Five enum-typed properties
 * read and write the model's int fields by cast, editable wrappers are built over the addresses of
 * its fields, and commands either call a model method or parse a string argument into one of the
 * enums and assign it. Each backing object is created in the constructor with a matching Destroy
 * method registered with the base class; that method nulls the field, raises a change and then
 * disposes the old object. Setting ProjectBy also drives three expander flags through the
 * RaisePropertyChanged override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using MCCoreBase.ViewModels.Planes;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public partial class XformProjectManagerViewModel : DialogViewModel9
    {
        #region Enums
        /// <summary>
        /// The enum properties convert by plain cast, so declaration order fixes the native codes:
        /// Move is 0, Copy 1 and Join 2. Reordering or inserting members changes what the native
        /// model receives.
        /// </summary>
        public enum ResultMethod { Move, Copy, Join };
        /// <summary>
        /// Distance is 0, Plane 1 and Surfaces 2. RaisePropertyChanged compares against Surfaces,
        /// so that member alone opens the three expanders.
        /// </summary>
        public enum ProjectMethod { Distance, Plane, Surfaces };
        /// <summary>
        /// View is written to the native Direction field as 0 and Normal as 1.
        /// </summary>
        public enum ProjectDirection { View, Normal };
        /// <summary>
        /// Smooth is written to the native CreateProjectBy field as 0 and OneToOne as 1.
        /// </summary>
        public enum ProjectCreationMethod { Smooth, OneToOne };
        /// <summary>
        /// APT is written to the native Format field as 0 and XYZ as 1. The SetFormatCommand
        /// argument must be one of these names, with the same case.
        /// </summary>
        public enum OutputFormat { APT, XYZ };
        #endregion

        #region Private Members
        /// <summary>
        /// Becomes true on the first Dispose(true) call; Dispose(false) never changes it.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Command fields are assigned once in the constructor and set to null by their Destroy
        /// methods, after which the public getters return null.
        /// </summary>
        private ICommand m_SetCreateResultByCommand;

        /// <summary>
        /// These commands take no argument and forward straight to the like-named native model
        /// methods.
        /// </summary>
        private ICommand m_SelectGeometryCommand;
        private ICommand m_ReselectGeometryCommand;
        private ICommand m_RemoveGeometryCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

        /// <summary>
        /// SetProjectByCommand and SetDirectionCommand take a string naming a ProjectMethod or
        /// ProjectDirection member. The two Select commands call the native model directly.
        /// </summary>
        private ICommand m_SetProjectByCommand;
        private ICommand m_SelectDistanceCommand;
        private ICommand m_SelectSurfaceCommand;
        private ICommand m_SetDirectionCommand;

        /// <summary>
        /// Takes a string naming a ProjectCreationMethod member.
        /// </summary>
        private ICommand m_SetCreateProjectByCommand;

        private ICommand m_ReverseAllLinesCommand;

        /// <summary>
        /// Takes a string naming an OutputFormat member.
        /// </summary>
        private ICommand m_SetFormatCommand;

        private ICommand m_PreviewCommand;
        private ICommand m_FitCommand;

        private ICommand m_SelectColorCommand;
        private ICommand m_SelectLevelCommand;

        #region View Model Bindings

        #region Projection
        /// <summary>
        /// Each Editable wrapper below receives the address of the same-named field in the native
        /// model rather than its current value.
        /// </summary>
        private EditableDoubleViewModel m_Distance;
        private EditableDoubleViewModel m_Tolerance;

        private EditableBoolViewModel m_FindMultiples;

        private EditableBoolViewModel m_UseMaximumDistance;
        private EditableDoubleViewModel m_MaximumDistance;

        private EditableBoolViewModel m_JoinResults;
        private EditableBoolViewModel m_JoinEnabled;

        private EditableBoolViewModel m_DirectionEnabled;
        private EditableBoolViewModel m_ProjectByEnabled;

        private EditableDoubleViewModel m_JoinTolerance;

        private EditableBoolViewModel m_ProjectPoints;
        private EditableBoolViewModel m_ProjectLines;
        private EditableDoubleViewModel m_LineLength;

        private EditableBoolViewModel m_OutputToFile;

        private EditableBoolViewModel m_AutoPreview;

        /// <summary>
        /// Unlike the wrappers above, the plane selector is created without any native field
        /// address.
        /// </summary>
        private PlaneSelectionViewModel m_PlaneSelector;
        #endregion

        #region Attributes
        /// <summary>
        /// The attribute flags and the level wrap native fields the same way; the level uses the
        /// int wrapper.
        /// </summary>
        private EditableBoolViewModel m_UseNewAttributeLevel;
        private EditableBoolViewModel m_UseNewAttributeColor;
        private EditableIntViewModel m_Level;

        #endregion // Attributes

        #region Entity Reference Results
        /// <summary>
        /// Starts empty in the constructor and is disposed as a whole by its Destroy method.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;
        #endregion // Entity Reference Results
        #endregion // View Binding

        /// <summary>
        /// Also created with no native address; its Destroy method disposes the whole stack.
        /// </summary>
        private ModalContentBaseViewModelStack m_ModalContentStack;

        /// <summary>
        /// Wraps the native ResultColor field. It is declared apart from the attribute fields but
        /// torn down the same way.
        /// </summary>
        private EditableColorViewModel m_ResultColor;
        #endregion

        /// <summary>
        /// Builds every command and view-model field in a fixed pattern: create the object, then
        /// register its Destroy method with the base class, so each of these fields has one
        /// registered destroyer. nativeModel goes to the base constructor, and the command lambdas
        /// reach it later through RawNativeModel. The wrappers take field addresses from
        /// nativeModel directly.
        /// </summary>
        public unsafe XformProjectManagerViewModel(IXformProjectManager* nativeModel) : base(nativeModel)
        {
            // A parameterized command routes the string from the view to an On...Command handler,
            // which parses it into the matching enum.
            this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
            // The lambda reads RawNativeModel each time the command runs, not when it is built, so
            // it calls through whatever pointer the base class holds at execution time.
            this.m_SelectGeometryCommand = new ActionCommand(() => this.RawNativeModel->SelectGeometry());
            this.RegisterPropertyDestroyer(this.DestroySelectGeometryCommandProperty);
            this.m_ReselectGeometryCommand = new ActionCommand(() => this.RawNativeModel->ReselectGeometry());
            this.RegisterPropertyDestroyer(this.DestroyReselectGeometryCommandProperty);
            this.m_RemoveGeometryCommand = new ActionCommand(() => this.RawNativeModel->RemoveGeometry());
            this.RegisterPropertyDestroyer(this.DestroyRemoveGeometryCommandProperty);
            this.m_ListGotFocusCommand = new ActionCommand(() => this.RawNativeModel->ListGotFocus());
            this.RegisterPropertyDestroyer(this.DestroyListGotFocusCommandProperty);
            this.m_ListLostFocusCommand = new ActionCommand(() => this.RawNativeModel->ListLostFocus());
            this.RegisterPropertyDestroyer(this.DestroyListLostFocusCommandProperty);
            this.m_SetProjectByCommand = new RelayParameterizedCommand(this.OnSetProjectByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetProjectByCommandProperty);
            this.m_SelectDistanceCommand = new ActionCommand(() => this.RawNativeModel->SelectDistance());
            this.RegisterPropertyDestroyer(this.DestroySelectDistanceCommandProperty);
            this.m_SelectSurfaceCommand = new ActionCommand(() => this.RawNativeModel->SelectSurface());
            this.RegisterPropertyDestroyer(this.DestroySelectSurfaceCommandProperty);
            this.m_SetDirectionCommand = new RelayParameterizedCommand(this.OnSetDirectionCommand);
            this.RegisterPropertyDestroyer(this.DestroySetDirectionCommandProperty);
            this.m_SetCreateProjectByCommand = new RelayParameterizedCommand(this.OnSetCreateProjectByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCreateProjectByCommandProperty);
            this.m_ReverseAllLinesCommand = new ActionCommand(() => this.RawNativeModel->ReverseAllLines());
            this.RegisterPropertyDestroyer(this.DestroyReverseAllLinesCommandProperty);
            this.m_SetFormatCommand = new RelayParameterizedCommand(this.OnSetFormatCommand);
            this.RegisterPropertyDestroyer(this.DestroySetFormatCommandProperty);
            this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
            this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
            this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
            this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
            this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
            this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
            this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
            this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
            // &nativeModel->Distance is the address of the field inside the native struct, so the
            // wrapper is tied to that struct's storage rather than to a snapshot.
            this.m_Distance = new EditableDoubleViewModel(&nativeModel->Distance);
            this.RegisterPropertyDestroyer(this.DestroyDistanceProperty);
            this.m_Tolerance = new EditableDoubleViewModel(&nativeModel->Tolerance);
            this.RegisterPropertyDestroyer(this.DestroyToleranceProperty);
            this.m_FindMultiples = new EditableBoolViewModel(&nativeModel->FindMultiples);
            this.RegisterPropertyDestroyer(this.DestroyFindMultiplesProperty);
            this.m_UseMaximumDistance = new EditableBoolViewModel(&nativeModel->UseMaximumDistance);
            this.RegisterPropertyDestroyer(this.DestroyUseMaximumDistanceProperty);
            this.m_MaximumDistance = new EditableDoubleViewModel(&nativeModel->MaximumDistance);
            this.RegisterPropertyDestroyer(this.DestroyMaximumDistanceProperty);
            this.m_JoinResults = new EditableBoolViewModel(&nativeModel->JoinResults);
            this.RegisterPropertyDestroyer(this.DestroyJoinResultsProperty);
            this.m_JoinEnabled = new EditableBoolViewModel(&nativeModel->JoinEnabled);
            this.RegisterPropertyDestroyer(this.DestroyJoinEnabledProperty);
            this.m_DirectionEnabled = new EditableBoolViewModel(&nativeModel->DirectionEnabled);
            this.RegisterPropertyDestroyer(this.DestroyDirectionEnabledProperty);
            this.m_ProjectByEnabled = new EditableBoolViewModel(&nativeModel->ProjectByEnabled);
            this.RegisterPropertyDestroyer(this.DestroyProjectByEnabledProperty);
            this.m_JoinTolerance = new EditableDoubleViewModel(&nativeModel->JoinTolerance);
            this.RegisterPropertyDestroyer(this.DestroyJoinToleranceProperty);
            this.m_ProjectPoints = new EditableBoolViewModel(&nativeModel->ProjectPoints);
            this.RegisterPropertyDestroyer(this.DestroyProjectPointsProperty);
            this.m_ProjectLines = new EditableBoolViewModel(&nativeModel->ProjectLines);
            this.RegisterPropertyDestroyer(this.DestroyProjectLinesProperty);
            this.m_LineLength = new EditableDoubleViewModel(&nativeModel->LineLength);
            this.RegisterPropertyDestroyer(this.DestroyLineLengthProperty);
            this.m_OutputToFile = new EditableBoolViewModel(&nativeModel->OutputToFile);
            this.RegisterPropertyDestroyer(this.DestroyOutputToFileProperty);
            this.m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
            this.RegisterPropertyDestroyer(this.DestroyAutoPreviewProperty);
            this.m_PlaneSelector = new PlaneSelectionViewModel();
            this.RegisterPropertyDestroyer(this.DestroyPlaneSelectorProperty);
            this.m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
            this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeLevelProperty);
            this.m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
            this.RegisterPropertyDestroyer(this.DestroyUseNewAttributeColorProperty);
            this.m_Level = new EditableIntViewModel(&nativeModel->Level);
            this.RegisterPropertyDestroyer(this.DestroyLevelProperty);
            this.m_EntityReferences = new EntityReferenceViewModelCollection();
            this.RegisterPropertyDestroyer(this.DestroyEntityReferencesProperty);
            this.m_ModalContentStack = new ModalContentBaseViewModelStack();
            this.RegisterPropertyDestroyer(this.DestroyModalContentStackProperty);
            this.m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            this.RegisterPropertyDestroyer(this.DestroyResultColorProperty);
        }

        /// <summary>
        /// The getter casts the native int without a range check, so a stored 5 comes back as an
        /// unnamed ResultMethod value instead of failing.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get { return (ResultMethod)this.RawNativeModel->CreateResultBy; }
            set
            {
                // The setter writes the int code and always raises a change, even when the new
                // value equals the old one.
                this.RawNativeModel->CreateResultBy = (int)value;
                this.RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Setting this property opens or closes the three expanders: the setter raises ProjectBy,
        /// and the RaisePropertyChanged override reacts to that name.
        /// </summary>
        public unsafe ProjectMethod ProjectBy
        {
            get { return (ProjectMethod)this.RawNativeModel->ProjectBy; }
            set
            {
                // Example: assigning ProjectMethod.Surfaces writes 2 to the native field, and the
                // raise below sets all three expander flags to true. Assigning Plane writes 1 and
                // sets them to false.
                this.RawNativeModel->ProjectBy = (int)value;
                this.RaisePropertyChanged("ProjectBy");
            }
        }

        /// <summary>
        /// Direction, CreateProjectBy and Format follow the same cast-and-raise pattern as
        /// CreateResultBy and leave the expanders alone.
        /// </summary>
        public unsafe ProjectDirection Direction
        {
            get { return (ProjectDirection)this.RawNativeModel->Direction; }
            set
            {
                this.RawNativeModel->Direction = (int)value;
                this.RaisePropertyChanged("Direction");
            }
        }

        public unsafe ProjectCreationMethod CreateProjectBy
        {
            get { return (ProjectCreationMethod)this.RawNativeModel->CreateProjectBy; }
            set
            {
                this.RawNativeModel->CreateProjectBy = (int)value;
                this.RaisePropertyChanged("CreateProjectBy");
            }
        }

        public unsafe OutputFormat Format
        {
            get { return (OutputFormat)this.RawNativeModel->Format; }
            set
            {
                this.RawNativeModel->Format = (int)value;
                this.RaisePropertyChanged("Format");
            }
        }

        /// <summary>
        /// These getters return the wrapper created in the constructor, or null once its Destroy
        /// method has run.
        /// </summary>
        public EditableDoubleViewModel Distance
        {
            get { return this.m_Distance; }
        }

        public EditableDoubleViewModel Tolerance
        {
            get { return this.m_Tolerance; }
        }

        public EditableBoolViewModel FindMultiples
        {
            get { return this.m_FindMultiples; }
        }

        public EditableBoolViewModel UseMaximumDistance
        {
            get { return this.m_UseMaximumDistance; }
        }

        public EditableDoubleViewModel MaximumDistance
        {
            get { return this.m_MaximumDistance; }
        }

        public EditableBoolViewModel JoinResults
        {
            get { return this.m_JoinResults; }
        }

        public EditableBoolViewModel JoinEnabled
        {
            get { return this.m_JoinEnabled; }
        }

        public EditableBoolViewModel DirectionEnabled
        {
            get { return this.m_DirectionEnabled; }
        }

        public EditableBoolViewModel ProjectByEnabled
        {
            get { return this.m_ProjectByEnabled; }
        }

        public EditableDoubleViewModel JoinTolerance
        {
            get { return this.m_JoinTolerance; }
        }

        public EditableBoolViewModel ProjectPoints
        {
            get { return this.m_ProjectPoints; }
        }

        public EditableBoolViewModel ProjectLines
        {
            get { return this.m_ProjectLines; }
        }

        public EditableDoubleViewModel LineLength
        {
            get { return this.m_LineLength; }
        }

        public EditableBoolViewModel OutputToFile
        {
            get { return this.m_OutputToFile; }
        }

        public EditableBoolViewModel AutoPreview
        {
            get { return this.m_AutoPreview; }
        }

        public PlaneSelectionViewModel PlaneSelector
        {
            get { return this.m_PlaneSelector; }
        }

        public EditableBoolViewModel UseNewAttributeLevel
        {
            get { return this.m_UseNewAttributeLevel; }
        }

        public EditableBoolViewModel UseNewAttributeColor
        {
            get { return this.m_UseNewAttributeColor; }
        }

        public EditableIntViewModel Level
        {
            get { return this.m_Level; }
        }

        public EditableColorViewModel ResultColor
        {
            get { return this.m_ResultColor; }
        }

        /// <summary>
        /// Marks the object disposed on the first managed disposal, then hands off to the base
        /// class. The finally block makes base.Dispose run for both argument values.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Dispose(false) skips the flag, and a second Dispose(true) finds it already set,
                // so only the first managed call changes it.
                if (disposing && !m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // The base call runs whether or not the block above changed anything, so repeated
                // Dispose calls all reach the base class.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Create Result By Buttons
        /// </summary>
        [DisplayName("SetCreateResultByCommand")]
        public ICommand SetCreateResultByCommand
        {
            get { return this.m_SetCreateResultByCommand; }
        }
        /// <summary>
        /// Tears down the command. The field is nulled and the change raised before disposal, so
        /// listeners that read the property see null while the old command is still intact. The
        /// command is disposed only if its runtime type implements IDisposable, because ICommand
        /// does not require it.
        /// </summary>
        private void DestroySetCreateResultByCommandProperty()
        {
            // m_InPropertyDestroyer is a base-class flag, and it is set before the change
            // notification goes out.
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetCreateResultByCommand;
            this.m_SetCreateResultByCommand = null;
            this.RaisePropertyChanged("SetCreateResultByCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the teardown has finished.
            GC.KeepAlive(this);
        }

        #region Geometry Selection
        [DisplayName("SelectGeometryCommand")]
        public ICommand SelectGeometryCommand
        {
            get { return this.m_SelectGeometryCommand; }
        }
        /// <summary>
        /// This follows the same teardown order. A second call finds the field null, raises the
        /// change again and disposes nothing.
        /// </summary>
        private void DestroySelectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SelectGeometryCommand;
            this.m_SelectGeometryCommand = null;
            this.RaisePropertyChanged("SelectGeometryCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("ReselectGeometryCommand")]
        public ICommand ReselectGeometryCommand
        {
            get { return this.m_ReselectGeometryCommand; }
        }
        private void DestroyReselectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_ReselectGeometryCommand;
            this.m_ReselectGeometryCommand = null;
            this.RaisePropertyChanged("ReselectGeometryCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("RemoveGeometryCommand")]
        public ICommand RemoveGeometryCommand
        {
            get { return this.m_RemoveGeometryCommand; }
        }
        private void DestroyRemoveGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_RemoveGeometryCommand;
            this.m_RemoveGeometryCommand = null;
            this.RaisePropertyChanged("RemoveGeometryCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get { return this.m_ListGotFocusCommand; }
        }
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = null;
            this.RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get { return this.m_ListLostFocusCommand; }
        }
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = null;
            this.RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // Geometry Selection

        #region Projection
        [DisplayName("SetProjectByCommand")]
        public ICommand SetProjectByCommand
        {
            get { return this.m_SetProjectByCommand; }
        }
        /// <summary>
        /// After this runs, strings from the view can no longer reach OnSetProjectByCommand, so
        /// ProjectBy and the expanders stop changing through the command.
        /// </summary>
        private void DestroySetProjectByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetProjectByCommand;
            this.m_SetProjectByCommand = null;
            this.RaisePropertyChanged("SetProjectByCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("SelectDistanceCommand")]
        public ICommand SelectDistanceCommand
        {
            get { return this.m_SelectDistanceCommand; }
        }
        private void DestroySelectDistanceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SelectDistanceCommand;
            this.m_SelectDistanceCommand = null;
            this.RaisePropertyChanged("SelectDistanceCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("SelectSurfaceCommand")]
        public ICommand SelectSurfaceCommand
        {
            get { return this.m_SelectSurfaceCommand; }
        }
        private void DestroySelectSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SelectSurfaceCommand;
            this.m_SelectSurfaceCommand = null;
            this.RaisePropertyChanged("SelectSurfaceCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get { return this.m_SetDirectionCommand; }
        }
        /// <summary>
        /// After teardown, Direction can still be set through its property but no longer through
        /// this command.
        /// </summary>
        private void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetDirectionCommand;
            this.m_SetDirectionCommand = null;
            this.RaisePropertyChanged("SetDirectionCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // Projection

        #region Entity Results By Buttons
        [DisplayName("SetCreateProjectByCommand")]
        public ICommand SetCreateProjectByCommand
        {
            get { return this.m_SetCreateProjectByCommand; }
        }
        private void DestroySetCreateProjectByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetCreateProjectByCommand;
            this.m_SetCreateProjectByCommand = null;
            this.RaisePropertyChanged("SetCreateProjectByCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // Entity Results By

        #region Entity Results Manager
        [DisplayName("ReverseAllLinesCommand")]
        public ICommand ReverseAllLinesCommand
        {
            get { return this.m_ReverseAllLinesCommand; }
        }
        private void DestroyReverseAllLinesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_ReverseAllLinesCommand;
            this.m_ReverseAllLinesCommand = null;
            this.RaisePropertyChanged("ReverseAllLinesCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Points Lines Text File
        [DisplayName("SetFormatCommand")]
        public ICommand SetFormatCommand
        {
            get { return this.m_SetFormatCommand; }
        }
        /// <summary>
        /// After teardown, Format can still be set through its property but no longer through this
        /// command.
        /// </summary>
        private void DestroySetFormatCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetFormatCommand;
            this.m_SetFormatCommand = null;
            this.RaisePropertyChanged("SetFormatCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion // Points Lines Text File

        #region Auto Preview
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get { return this.m_PreviewCommand; }
        }
        /// <summary>
        /// Nulling this command leaves the AutoPreview wrapper untouched; each has its own
        /// destroyer.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_PreviewCommand;
            this.m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("FitCommand")]
        public ICommand FitCommand
        {
            get { return this.m_FitCommand; }
        }
        private void DestroyFitCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_FitCommand;
            this.m_FitCommand = null;
            this.RaisePropertyChanged("FitCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Attributes
        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get { return this.m_SelectColorCommand; }
        }
        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SelectColorCommand;
            this.m_SelectColorCommand = null;
            this.RaisePropertyChanged("SelectColorCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get { return this.m_SelectLevelCommand; }
        }
        /// <summary>
        /// This is the last command destroyer. Each command has its own, so they can run in any
        /// order without affecting one another.
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SelectLevelCommand;
            this.m_SelectLevelCommand = null;
            this.RaisePropertyChanged("SelectLevelCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Turns a member name from the view into a ResultMethod and assigns it through the
        /// property, which writes the native code and raises the change. Enum.Parse is
        /// case-sensitive here: "Copy" gives 1, "copy" throws ArgumentException and null throws
        /// ArgumentNullException.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            // Enum.Parse also accepts numeric strings without checking them against the members.
            // "2" yields Join, and "9" yields an unnamed value that is still written to the native
            // model.
            this.CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This is the command path into ProjectBy. "Surfaces" parses to 2, the setter writes it,
        /// and the raised ProjectBy notification opens all three expanders; "Distance" or "Plane"
        /// closes them.
        /// </summary>
        private void OnSetProjectByCommand(string value)
        {
            this.ProjectBy = (ProjectMethod)Enum.Parse(typeof(ProjectMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "View" sets Direction to 0 and "Normal" sets it to 1. Any other name throws before the
        /// native model is touched.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            this.Direction = (ProjectDirection)Enum.Parse(typeof(ProjectDirection), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "Smooth" maps to 0 and "OneToOne" to 1, and the name must match in case exactly.
        /// </summary>
        private void OnSetCreateProjectByCommand(string value)
        {
            this.CreateProjectBy = (ProjectCreationMethod)Enum.Parse(typeof(ProjectCreationMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "APT" maps to 0 and "XYZ" to 1. A failing parse leaves the native Format unchanged.
        /// </summary>
        private void OnSetFormatCommand(string value)
        {
            this.Format = (OutputFormat)Enum.Parse(typeof(OutputFormat), value);
            GC.KeepAlive(this);
        }

        #region Projection
        /// <summary>
        /// Wrapper teardown differs from the command destroyers. The wrapper type exposes Dispose
        /// itself, so it is called directly when the old value is not null.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = this.m_Distance;
            this.m_Distance = null;
            // The change is raised before disposal, so a bound view sees Distance become null
            // while the old wrapper is still usable.
            this.RaisePropertyChanged("Distance");
            // The null check makes a repeated call harmless: the second run raises the change
            // again but disposes nothing.
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = this.m_Tolerance;
            this.m_Tolerance = null;
            this.RaisePropertyChanged("Tolerance");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyFindMultiplesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_FindMultiples;
            this.m_FindMultiples = null;
            this.RaisePropertyChanged("FindMultiples");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyUseMaximumDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_UseMaximumDistance;
            this.m_UseMaximumDistance = null;
            this.RaisePropertyChanged("UseMaximumDistance");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyMaximumDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = this.m_MaximumDistance;
            this.m_MaximumDistance = null;
            this.RaisePropertyChanged("MaximumDistance");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyJoinResultsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_JoinResults;
            this.m_JoinResults = null;
            this.RaisePropertyChanged("JoinResults");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyJoinEnabledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_JoinEnabled;
            this.m_JoinEnabled = null;
            this.RaisePropertyChanged("JoinEnabled");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyDirectionEnabledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_DirectionEnabled;
            this.m_DirectionEnabled = null;
            this.RaisePropertyChanged("DirectionEnabled");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyProjectByEnabledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_ProjectByEnabled;
            this.m_ProjectByEnabled = null;
            this.RaisePropertyChanged("ProjectByEnabled");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyJoinToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = this.m_JoinTolerance;
            this.m_JoinTolerance = null;
            this.RaisePropertyChanged("JoinTolerance");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyProjectPointsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_ProjectPoints;
            this.m_ProjectPoints = null;
            this.RaisePropertyChanged("ProjectPoints");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyProjectLinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_ProjectLines;
            this.m_ProjectLines = null;
            this.RaisePropertyChanged("ProjectLines");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyLineLengthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = this.m_LineLength;
            this.m_LineLength = null;
            this.RaisePropertyChanged("LineLength");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyOutputToFileProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_OutputToFile;
            this.m_OutputToFile = null;
            this.RaisePropertyChanged("OutputToFile");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_AutoPreview;
            this.m_AutoPreview = null;
            this.RaisePropertyChanged("AutoPreview");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The plane selector is disposed in the same order as the wrappers, although it was
        /// created without a native field address.
        /// </summary>
        private void DestroyPlaneSelectorProperty()
        {
            m_InPropertyDestroyer = true;
            PlaneSelectionViewModel oldValue = this.m_PlaneSelector;
            this.m_PlaneSelector = null;
            this.RaisePropertyChanged("PlaneSelector");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Attributes
        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_UseNewAttributeLevel;
            this.m_UseNewAttributeLevel = null;
            this.RaisePropertyChanged("UseNewAttributeLevel");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = this.m_UseNewAttributeColor;
            this.m_UseNewAttributeColor = null;
            this.RaisePropertyChanged("UseNewAttributeColor");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Level uses the int wrapper but follows the same order: null the field, raise the change,
        /// then dispose.
        /// </summary>
        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel oldValue = this.m_Level;
            this.m_Level = null;
            this.RaisePropertyChanged("Level");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Entity Reference Results
        public EntityReferenceViewModelCollection EntityReferences
        {
            get { return this.m_EntityReferences; }
        }
        /// <summary>
        /// Disposes the collection object itself; anything done with its items is up to the
        /// collection's own Dispose.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection oldValue = this.m_EntityReferences;
            this.m_EntityReferences = null;
            this.RaisePropertyChanged("EntityReferences");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        public ModalContentBaseViewModelStack ModalContentStack
        {
            get { return this.m_ModalContentStack; }
        }
        /// <summary>
        /// Same order for the modal stack: it is nulled and announced before it is disposed.
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;
            ModalContentBaseViewModelStack oldValue = this.m_ModalContentStack;
            this.m_ModalContentStack = null;
            this.RaisePropertyChanged("ModalContentStack");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Tears down the color wrapper the same way as the other editable wrappers.
        /// </summary>
        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableColorViewModel oldValue = this.m_ResultColor;
            this.m_ResultColor = null;
            this.RaisePropertyChanged("ResultColor");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
            GC.KeepAlive(this);
        }

        #region Expander
        /// <summary>
        /// The expander flags live only on the managed side. They have no native field and no
        /// destroyer.
        /// </summary>
        private bool m_SurfaceProjectionAdvancedExpanderIsExpanded;
        /// <summary>
        /// The setter raises a change only when the value differs, unlike the enum properties, so
        /// assigning the current state sends nothing.
        /// </summary>
        public bool SurfaceProjectionAdvancedExpanderIsExpanded
        {
            get { return this.m_SurfaceProjectionAdvancedExpanderIsExpanded; }
            set
            {
                if (this.m_SurfaceProjectionAdvancedExpanderIsExpanded != value)
                {
                    this.m_SurfaceProjectionAdvancedExpanderIsExpanded = value;
                    this.RaisePropertyChanged("SurfaceProjectionAdvancedExpanderIsExpanded");
                }
            }
        }

        /// <summary>
        /// Forced by ProjectBy changes just like the surface expander, but the view can set it
        /// freely between those changes.
        /// </summary>
        private bool m_EntityResultsAdvancedExpanderIsExpanded;
        public bool EntityResultsAdvancedExpanderIsExpanded
        {
            get { return this.m_EntityResultsAdvancedExpanderIsExpanded; }
            set
            {
                if (this.m_EntityResultsAdvancedExpanderIsExpanded != value)
                {
                    this.m_EntityResultsAdvancedExpanderIsExpanded = value;
                    this.RaisePropertyChanged("EntityResultsAdvancedExpanderIsExpanded");
                }
            }
        }

        /// <summary>
        /// Also reset whenever ProjectBy is raised: it is true only while ProjectBy is Surfaces.
        /// </summary>
        private bool m_PointsLinesAdvancedExpanderIsExpanded;
        public bool PointsLinesAdvancedExpanderIsExpanded
        {
            get { return this.m_PointsLinesAdvancedExpanderIsExpanded; }
            set
            {
                if (this.m_PointsLinesAdvancedExpanderIsExpanded != value)
                {
                    this.m_PointsLinesAdvancedExpanderIsExpanded = value;
                    this.RaisePropertyChanged("PointsLinesAdvancedExpanderIsExpanded");
                }
            }
        }

        #endregion

        /// <summary>
        /// Every property notification in this class passes through here, including those from the
        /// expander setters and the Destroy methods. Only the name ProjectBy triggers extra work.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            // The base notification goes out first, so listeners see the ProjectBy change before
            // any expander change that follows.
            base.RaisePropertyChanged(propertyName);

            // The list is rebuilt on each call and holds one name. Adding a name here makes that
            // property reset the expanders as well.
            List<string> expanderProperties = new List<string>();
            expanderProperties.Add("ProjectBy");

            // The expander setters call back into this method with their own names, which are not
            // in the list, so the nesting stops after one level.
            if (expanderProperties.Contains(propertyName))
            {
                // Reads ProjectBy back from the native model. Example: the user collapses this
                // expander while Surfaces is active, then SetProjectByCommand runs with "Surfaces"
                // again. The unconditional ProjectBy raise reaches this line and re-opens the
                // expander.
                this.SurfaceProjectionAdvancedExpanderIsExpanded = this.ProjectBy == ProjectMethod.Surfaces;
                this.EntityResultsAdvancedExpanderIsExpanded = this.ProjectBy == ProjectMethod.Surfaces;
                this.PointsLinesAdvancedExpanderIsExpanded = this.ProjectBy == ProjectMethod.Surfaces;
            }
        }
    }
}
