/*
 * Exposes native dialog managers to WPF-style bindings as managed view models. Each command
 * forwards to a method on the native manager reached through RawNativeModel. Each enum property
 * casts an int field of the native model in both directions and raises PropertyChanged on set.
 * Each Editable*ViewModel wraps a pointer to one field of the native struct. Each wrapped member
 * gets a destroyer at construction, and NativeViewModelBase5's Dispose(true) runs these once
 * before disposing its observer handle and then its native-model handle, which free native blocks
 * through NativeBlock.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Dialog base over an IXformRollManager that adds OK, Apply, Cancel and Help commands.
    /// Plumbing such as RawNativeModel, RegisterPropertyDestroyer and m_InPropertyDestroyer comes
    /// from XformRollManagerNativeViewModel.
    /// </summary>
    public class DialogViewModel10 : XformRollManagerNativeViewModel, IDisposable
    {
        /// <summary>
        /// Private to this class, so it is separate from any flag of the same name in the base or
        /// in XformRollManagerViewModel; only this class's Dispose(true) override sets it.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The lambdas read RawNativeModel when the command executes, not here, so each call goes
        /// through the base's current pointer. Each command is paired with its destroyer straight
        /// after it is created.
        /// </summary>
        public unsafe DialogViewModel10(IXformRollManager* nativeModel) : base(nativeModel)
        {
            this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
            this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
            this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
        }

        private void ReleaseManagedResources()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        private void ReleaseNativeResources()
        {
        }

        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get => this.m_OKCommand;
        }

        /// <summary>
        /// Teardown for OKCommand. The order is capture, clear, notify, dispose: listeners see null
        /// when they re-read the property, and the old command is only disposed after they have let
        /// go of it.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Marks the view model as being in teardown before change notices go out.
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_OKCommand;
            // Cleared before RaisePropertyChanged, so a binding that re-reads OKCommand in its
            // handler gets null rather than the object about to be disposed.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // The command is disposed only when its runtime type implements IDisposable; otherwise
            // the reference is simply dropped.
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            // Keeps this instance reachable until the destroyer has finished.
            GC.KeepAlive(this);
        }

        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get => this.m_ApplyCommand;
        }

        /// <summary>
        /// Same capture, clear, notify and dispose order as DestroyOKCommandProperty, applied to
        /// ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get => this.m_CancelCommand;
        }

        /// <summary>
        /// Same teardown order for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get => this.m_HelpCommand;
        }

        /// <summary>
        /// Same teardown order for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Trace for Dispose(true): the flag is set, the return leaves the try, and the finally
            // calls base.Dispose(true). The base.Dispose(false) block below is never reached on
            // this path.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }

                    // This return still runs the finally below, so the base always gets
                    // Dispose(true) exactly once from this call, even if the code above throws.
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            // Reached only when disposing is false. The finally forwards false to the base so the
            // base's own non-disposing path runs.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    public partial class XformRollManagerViewModel : DialogViewModel10
    {
        /// <summary>
        /// The native model stores these as ints in declaration order: Angle is 0 and TwoPoints is
        /// 1. Reordering the members would change which native value each name maps to.
        /// </summary>
        public enum PositioningDefinition
        {
            Angle,
            TwoPoints
        }

        /// <summary>
        /// Copy maps to 0 and Move maps to 1 in the native CreateResultBy field.
        /// </summary>
        public enum ResultMethod
        {
            Copy,
            Move
        }

        /// <summary>
        /// Clockwise maps to 0 and Counterclockwise maps to 1 in the native Direction field.
        /// </summary>
        public enum RollDirection
        {
            Clockwise,
            Counterclockwise
        }

        /// <summary>
        /// Roll maps to 0 and Unroll maps to 1 in the native DoTransformAs field.
        /// </summary>
        public enum ResultType
        {
            Roll,
            Unroll
        }

        /// <summary>
        /// X maps to 0 and Y maps to 1 in the native RotationAxis field.
        /// </summary>
        public enum AxisDefinition
        {
            X,
            Y
        }

        /// <summary>
        /// Three values, so LinesAndArcs is 0, Points is 1 and Splines is 2 in the native
        /// CreateGeometryAs field.
        /// </summary>
        public enum ResultGeometry
        {
            LinesAndArcs,
            Points,
            Splines
        }

        /// <summary>
        /// Separate from DialogViewModel10's private flag of the same name; only this class's
        /// Dispose(true) override sets it.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Each command field is assigned in the constructor and set to null by its
        /// Destroy*Property method.
        /// </summary>
        private ICommand m_SetCreateResultByCommand;
        private ICommand m_SetDoTransformAsCommand;
        private ICommand m_ReselectCommand;
        private ICommand m_SetRotationAxisCommand;
        private ICommand m_SelectDiameterCommand;
        private ICommand m_SelectAngleCommand;
        private ICommand m_SetPositionByCommand;
        private ICommand m_Select2PointsCommand;
        private ICommand m_SetCreateGeometryAsCommand;
        private ICommand m_SetDirectionCommand;
        private ICommand m_PreviewCommand;
        private ICommand m_FitCommand;
        private ICommand m_SelectColorCommand;
        private ICommand m_SelectLevelCommand;
        /// <summary>
        /// Each editable wrapper points straight at a field inside the native model, so reads and
        /// writes go to native memory without a copy held in this class.
        /// </summary>
        private EditableDoubleViewModel m_Diameter;
        private EditableDoubleViewModel m_AngleTolerance;
        private EditableDoubleViewModel m_Angle;
        private EditableBoolViewModel m_AutoPreview;
        private EditableBoolViewModel m_UseNewAttributeLevel;
        private EditableBoolViewModel m_UseNewAttributeColor;
        private EditableIntViewModel m_Level;
        private EditableColorViewModel m_ResultColor;

        /// <summary>
        /// The base constructor runs first and registers the OK, Apply, Cancel and Help destroyers;
        /// the registrations here follow them. Parameterized commands route a string argument to an
        /// On*Command handler, while ActionCommands call the native method directly.
        /// </summary>
        public unsafe XformRollManagerViewModel(IXformRollManager* nativeModel) : base(nativeModel)
        {
            this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
            this.m_SetDoTransformAsCommand = new RelayParameterizedCommand(this.OnSetDoTransformAsCommand);
            this.RegisterPropertyDestroyer(this.DestroySetDoTransformAsCommandProperty);
            this.m_ReselectCommand = new ActionCommand(() => this.RawNativeModel->Reselect());
            this.RegisterPropertyDestroyer(this.DestroyReselectCommandProperty);
            this.m_SetRotationAxisCommand = new RelayParameterizedCommand(this.OnSetRotationAxisCommand);
            this.RegisterPropertyDestroyer(this.DestroySetRotationAxisCommandProperty);
            this.m_SelectDiameterCommand = new ActionCommand(() => this.RawNativeModel->SelectDiameter());
            this.RegisterPropertyDestroyer(this.DestroySelectDiameterCommandProperty);
            this.m_SelectAngleCommand = new ActionCommand(() => this.RawNativeModel->SelectAngle());
            this.RegisterPropertyDestroyer(this.DestroySelectAngleCommandProperty);
            this.m_SetPositionByCommand = new RelayParameterizedCommand(this.OnSetPositionByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetPositionByCommandProperty);
            this.m_Select2PointsCommand = new ActionCommand(() => this.RawNativeModel->Select2Points());
            this.RegisterPropertyDestroyer(this.DestroySelect2PointsCommandProperty);
            this.m_SetCreateGeometryAsCommand = new RelayParameterizedCommand(this.OnSetCreateGeometryAsCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCreateGeometryAsCommandProperty);
            this.m_SetDirectionCommand = new RelayParameterizedCommand(this.OnSetDirectionCommand);
            this.RegisterPropertyDestroyer(this.DestroySetDirectionCommandProperty);
            this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
            this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
            this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
            this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
            this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
            this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
            this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
            this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
            // Takes the address of the Diameter field in the native struct from the constructor
            // argument, not from RawNativeModel. The wrapper stays meaningful only while that
            // native object is alive.
            this.m_Diameter = new EditableDoubleViewModel(&nativeModel->Diameter);
            this.RegisterPropertyDestroyer(this.DestroyDiameterProperty);
            this.m_AngleTolerance = new EditableDoubleViewModel(&nativeModel->AngleTolerance);
            this.RegisterPropertyDestroyer(this.DestroyAngleToleranceProperty);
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
            this.m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            this.RegisterPropertyDestroyer(this.DestroyResultColorProperty);
        }

        /// <summary>
        /// Getter casts the stored int to the enum; the setter writes the int and then raises
        /// PropertyChanged with the property name.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            // No range check: a native value such as 2 comes back as an unnamed ResultMethod value
            // rather than failing.
            get => (ResultMethod)this.RawNativeModel->CreateResultBy;
            // The native field is written before the notice, so a handler that reads
            // CreateResultBy sees the new value.
            set { this.RawNativeModel->CreateResultBy = (int)value; this.RaisePropertyChanged("CreateResultBy"); }
        }

        public unsafe ResultType DoTransformAs
        {
            get => (ResultType)this.RawNativeModel->DoTransformAs;
            set { this.RawNativeModel->DoTransformAs = (int)value; this.RaisePropertyChanged("DoTransformAs"); }
        }

        public unsafe AxisDefinition RotationAxis
        {
            get => (AxisDefinition)this.RawNativeModel->RotationAxis;
            set { this.RawNativeModel->RotationAxis = (int)value; this.RaisePropertyChanged("RotationAxis"); }
        }

        public unsafe PositioningDefinition PositionBy
        {
            get => (PositioningDefinition)this.RawNativeModel->PositionBy;
            set { this.RawNativeModel->PositionBy = (int)value; this.RaisePropertyChanged("PositionBy"); }
        }

        public unsafe ResultGeometry CreateGeometryAs
        {
            get => (ResultGeometry)this.RawNativeModel->CreateGeometryAs;
            set { this.RawNativeModel->CreateGeometryAs = (int)value; this.RaisePropertyChanged("CreateGeometryAs"); }
        }

        /// <summary>
        /// For example, setting Counterclockwise writes 1 to the native Direction field, and
        /// reading it back casts 1 to Counterclockwise.
        /// </summary>
        public unsafe RollDirection Direction
        {
            get => (RollDirection)this.RawNativeModel->Direction;
            set { this.RawNativeModel->Direction = (int)value; this.RaisePropertyChanged("Direction"); }
        }

        /// <summary>
        /// Returns null once DestroyDiameterProperty has run; the other editable getters behave the
        /// same way after their destroyers run.
        /// </summary>
        public EditableDoubleViewModel Diameter => this.m_Diameter;

        public EditableDoubleViewModel AngleTolerance => this.m_AngleTolerance;

        public EditableDoubleViewModel Angle => this.m_Angle;

        public EditableBoolViewModel AutoPreview => this.m_AutoPreview;

        public EditableBoolViewModel UseNewAttributeLevel => this.m_UseNewAttributeLevel;

        public EditableBoolViewModel UseNewAttributeColor => this.m_UseNewAttributeColor;

        public EditableIntViewModel Level => this.m_Level;

        public EditableColorViewModel ResultColor => this.m_ResultColor;

        /// <summary>
        /// Unlike the four dialog commands, these command properties carry no Browsable(false), so
        /// a property grid can list them.
        /// </summary>
        [DisplayName("SetCreateResultByCommand")]
        public ICommand SetCreateResultByCommand
        {
            get => this.m_SetCreateResultByCommand;
        }

        /// <summary>
        /// Same capture, clear, notify and dispose order as the dialog command destroyers.
        /// </summary>
        private void DestroySetCreateResultByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetCreateResultByCommand;
            this.m_SetCreateResultByCommand = null;
            this.RaisePropertyChanged("SetCreateResultByCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Same shape as DialogViewModel10's override: set this class's flag, then the finally
            // hands Dispose(true) up the chain. The trailing block runs only for disposing false.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }

                    // The finally still runs, so base.Dispose(true) is called and the
                    // base.Dispose(false) block is skipped.
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void ReleaseNativeResources()
        {
        }

        [DisplayName("SetDoTransformAsCommand")]
        public ICommand SetDoTransformAsCommand
        {
            get => this.m_SetDoTransformAsCommand;
        }

        private void ReleaseManagedResources()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Teardown for SetDoTransformAsCommand, in the same order as the other command destroyers.
        /// </summary>
        private void DestroySetDoTransformAsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetDoTransformAsCommand;
            this.m_SetDoTransformAsCommand = null;
            this.RaisePropertyChanged("SetDoTransformAsCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectCommand")]
        public ICommand ReselectCommand
        {
            get => this.m_ReselectCommand;
        }

        /// <summary>
        /// Teardown for ReselectCommand.
        /// </summary>
        private void DestroyReselectCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_ReselectCommand;
            this.m_ReselectCommand = null;
            this.RaisePropertyChanged("ReselectCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SetRotationAxisCommand")]
        public ICommand SetRotationAxisCommand
        {
            get => this.m_SetRotationAxisCommand;
        }

        /// <summary>
        /// Teardown for SetRotationAxisCommand.
        /// </summary>
        private void DestroySetRotationAxisCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetRotationAxisCommand;
            this.m_SetRotationAxisCommand = null;
            this.RaisePropertyChanged("SetRotationAxisCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectDiameterCommand")]
        public ICommand SelectDiameterCommand
        {
            get => this.m_SelectDiameterCommand;
        }

        /// <summary>
        /// Teardown for SelectDiameterCommand.
        /// </summary>
        private void DestroySelectDiameterCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SelectDiameterCommand;
            this.m_SelectDiameterCommand = null;
            this.RaisePropertyChanged("SelectDiameterCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectAngleCommand")]
        public ICommand SelectAngleCommand
        {
            get => this.m_SelectAngleCommand;
        }

        /// <summary>
        /// Teardown for SelectAngleCommand.
        /// </summary>
        private void DestroySelectAngleCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SelectAngleCommand;
            this.m_SelectAngleCommand = null;
            this.RaisePropertyChanged("SelectAngleCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SetPositionByCommand")]
        public ICommand SetPositionByCommand
        {
            get => this.m_SetPositionByCommand;
        }

        /// <summary>
        /// Teardown for SetPositionByCommand.
        /// </summary>
        private void DestroySetPositionByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetPositionByCommand;
            this.m_SetPositionByCommand = null;
            this.RaisePropertyChanged("SetPositionByCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("Select2PointsCommand")]
        public ICommand Select2PointsCommand
        {
            get => this.m_Select2PointsCommand;
        }

        /// <summary>
        /// Teardown for Select2PointsCommand.
        /// </summary>
        private void DestroySelect2PointsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_Select2PointsCommand;
            this.m_Select2PointsCommand = null;
            this.RaisePropertyChanged("Select2PointsCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SetCreateGeometryAsCommand")]
        public ICommand SetCreateGeometryAsCommand
        {
            get => this.m_SetCreateGeometryAsCommand;
        }

        /// <summary>
        /// Teardown for SetCreateGeometryAsCommand.
        /// </summary>
        private void DestroySetCreateGeometryAsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetCreateGeometryAsCommand;
            this.m_SetCreateGeometryAsCommand = null;
            this.RaisePropertyChanged("SetCreateGeometryAsCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get => this.m_SetDirectionCommand;
        }

        /// <summary>
        /// Teardown for SetDirectionCommand.
        /// </summary>
        private void DestroySetDirectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SetDirectionCommand;
            this.m_SetDirectionCommand = null;
            this.RaisePropertyChanged("SetDirectionCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get => this.m_PreviewCommand;
        }

        /// <summary>
        /// Teardown for PreviewCommand.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_PreviewCommand;
            this.m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("FitCommand")]
        public ICommand FitCommand
        {
            get => this.m_FitCommand;
        }

        /// <summary>
        /// Teardown for FitCommand.
        /// </summary>
        private void DestroyFitCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_FitCommand;
            this.m_FitCommand = null;
            this.RaisePropertyChanged("FitCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get => this.m_SelectColorCommand;
        }

        /// <summary>
        /// Teardown for SelectColorCommand.
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SelectColorCommand;
            this.m_SelectColorCommand = null;
            this.RaisePropertyChanged("SelectColorCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get => this.m_SelectLevelCommand;
        }

        /// <summary>
        /// Teardown for SelectLevelCommand.
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_SelectLevelCommand;
            this.m_SelectLevelCommand = null;
            this.RaisePropertyChanged("SelectLevelCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Teardown for an editable wrapper. Its static type exposes Dispose, so a null check
        /// replaces the IDisposable test used for commands. Clearing and notifying still come
        /// before disposal.
        /// </summary>
        private void DestroyDiameterProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_Diameter;
            this.m_Diameter = null;
            this.RaisePropertyChanged("Diameter");
            // The check is needed because the field may already be null.
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for AngleTolerance.
        /// </summary>
        private void DestroyAngleToleranceProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_AngleTolerance;
            this.m_AngleTolerance = null;
            this.RaisePropertyChanged("AngleTolerance");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for Angle.
        /// </summary>
        private void DestroyAngleProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_Angle;
            this.m_Angle = null;
            this.RaisePropertyChanged("Angle");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for AutoPreview.
        /// </summary>
        private void DestroyAutoPreviewProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_AutoPreview;
            this.m_AutoPreview = null;
            this.RaisePropertyChanged("AutoPreview");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for UseNewAttributeLevel.
        /// </summary>
        private void DestroyUseNewAttributeLevelProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_UseNewAttributeLevel;
            this.m_UseNewAttributeLevel = null;
            this.RaisePropertyChanged("UseNewAttributeLevel");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for UseNewAttributeColor.
        /// </summary>
        private void DestroyUseNewAttributeColorProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_UseNewAttributeColor;
            this.m_UseNewAttributeColor = null;
            this.RaisePropertyChanged("UseNewAttributeColor");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for Level.
        /// </summary>
        private void DestroyLevelProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_Level;
            this.m_Level = null;
            this.RaisePropertyChanged("Level");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same teardown for ResultColor.
        /// </summary>
        private void DestroyResultColorProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_ResultColor;
            this.m_ResultColor = null;
            this.RaisePropertyChanged("ResultColor");
            if (wrapped != null)
                wrapped.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Turns the command parameter into the enum by name and assigns it through the property,
        /// so the native field is written and PropertyChanged is raised. Enum.Parse is
        /// case-sensitive here: a null parameter throws ArgumentNullException and an unknown name
        /// throws ArgumentException.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            // For example, "Move" parses to ResultMethod.Move and writes 1. A numeric string such
            // as "5" also parses and is stored unchanged, because Enum.Parse does not require a
            // defined value.
            this.CreateResultBy = (ResultMethod) Enum.Parse(typeof (ResultMethod), value);
            GC.KeepAlive(this);
        }

        private void OnSetDoTransformAsCommand(string value)
        {
            // For example, "Unroll" gives ResultType.Unroll and writes 1 to the native
            // DoTransformAs field.
            this.DoTransformAs = (ResultType) Enum.Parse(typeof (ResultType), value);
            GC.KeepAlive(this);
        }

        private void OnSetRotationAxisCommand(string value)
        {
            // For example, "Y" gives AxisDefinition.Y and writes 1 to the native RotationAxis
            // field.
            this.RotationAxis = (AxisDefinition) Enum.Parse(typeof (AxisDefinition), value);
            GC.KeepAlive(this);
        }

        private void OnSetPositionByCommand(string value)
        {
            // For example, "TwoPoints" gives PositioningDefinition.TwoPoints and writes 1 to the
            // native PositionBy field.
            this.PositionBy = (PositioningDefinition) Enum.Parse(typeof (PositioningDefinition), value);
            GC.KeepAlive(this);
        }

        private void OnSetCreateGeometryAsCommand(string value)
        {
            // For example, "Splines" gives ResultGeometry.Splines and writes 2 to the native
            // CreateGeometryAs field.
            this.CreateGeometryAs = (ResultGeometry) Enum.Parse(typeof (ResultGeometry), value);
            GC.KeepAlive(this);
        }

        private void OnSetDirectionCommand(string value)
        {
            // For example, "Clockwise" gives RollDirection.Clockwise and writes 0 to the native
            // Direction field.
            this.Direction = (RollDirection) Enum.Parse(typeof (RollDirection), value);
            GC.KeepAlive(this);
        }
    }
}

namespace ManagedUI.Interop
{
    public sealed partial class XformRotateManagerHandle : IDisposable
    {
        private unsafe NativeInterop.NativeRecord123* pPtr;

        /// <summary>
        /// NativeBlock.New builds the block from the manager pointer passed in; the handle owns the
        /// block, not the manager object itself.
        /// </summary>
        public unsafe XformRotateManagerHandle(IXformRotateManager* rotateManager)
        {
            this.pPtr = NativeBlock.New<NativeInterop.NativeRecord123>(rotateManager);
        }

        /// <summary>
        /// Both release paths call the same NativeBlock.Free, passing the field by reference.
        /// </summary>
        private unsafe void DestroyHandle() => NativeBlock.Free(ref this.pPtr);

        private unsafe void FinalizeHandle() => NativeBlock.Free(ref this.pPtr);

        public unsafe IXformRotateManager* @get()
        {
            // Reads the manager pointer out of the block's first slot. KeepAlive holds the handle
            // reachable until the read is done.
            IXformRotateManager* result = *(IXformRotateManager**) this.pPtr;
            GC.KeepAlive(this);
            return result;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe IXformRotateManager* op_MemberSelection()
        {
            IXformRotateManager* result = *(IXformRotateManager**) this.pPtr;
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void reset()
        {
            // Hands the block to NativeMethods.ResetXformRotateManager. KeepAlive keeps the handle
            // reachable for the length of the native call.
            NativeMethods.ResetXformRotateManager(this.pPtr);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Disposing and finalizing lead to the same NativeBlock.Free call, so the block is
            // released on either path.
            if (disposing)
                DestroyHandle();
            else
                FinalizeHandle();
        }

        /// <summary>
        /// Frees the block and then suppresses finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace ManagedUI.Interop
{
    public sealed partial class ModelObserverHandle : IDisposable
    {
        /// <summary>
        /// Native block owned by this handle, created and freed through NativeBlock in the same way
        /// as XformRotateManagerHandle's block.
        /// </summary>
        private unsafe NativeInterop.Blob16N89* pPtr;

        /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
        public unsafe ModelObserverHandle()
        {
            // NativeBlock.New receives null here, where XformRotateManagerHandle passes the
            // manager pointer.
            this.pPtr = NativeBlock.New<NativeInterop.Blob16N89>(null);
        }

        private unsafe void DestroyHandle() => NativeBlock.Free(ref this.pPtr);

        private unsafe void FinalizeHandle() => NativeBlock.Free(ref this.pPtr);

        /// <summary>
        /// Passes the block to NativeMethods.ResetModelObserver; KeepAlive covers the native call.
        /// </summary>
        public unsafe void reset()
        {
            NativeMethods.ResetModelObserver(this.pPtr);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DestroyHandle();
            else
                FinalizeHandle();
        }

        /// <summary>
        /// Same sequence as XformRotateManagerHandle.Dispose: free the block, then suppress
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase5 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Backing delegate for PropertyChanged; the add and remove accessors combine into it and
        /// remove from it.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the native block that carries the manager pointer; RawNativeModel reads through it,
        /// and Dispose(true) disposes it last.
        /// </summary>
        protected readonly XformRotateManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by each Destroy*Property method before it raises its change notice.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly ModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of destroyers built by RegisterPropertyDestroyer and run once by
        /// ReleaseManagedResources.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Wraps the native pointer in a handle and creates the observer handle. Derived
        /// constructors run after this one, so destroyers they register are added after anything
        /// registered here.
        /// </summary>
        public unsafe NativeViewModelBase5(IXformRotateManager* nativeModel)
        {
            this.m_spNativeModel = new XformRotateManagerHandle(nativeModel);
            this.m_spModelObserver = new ModelObserverHandle();
        }

        private void ReleaseNativeResources()
        {
        }

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void ReleaseManagedResources()
        {
            // The chain is taken and the field cleared before invoking, so a second Dispose, or a
            // destroyer that re-enters disposal, finds null and runs nothing.
            Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            // Destroyers run in registration order. In SimpleDialogViewModel that order is OK,
            // Apply, Cancel and then Help.
            destroyer?.Invoke();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent adds and removes cannot lose each
            // other's Delegate.Combine or Delegate.Remove result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combining with a null field simply yields the new handler.
                this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copies the field to a local first, so a remove that runs after the null check cannot
            // empty the delegate that is about to be called.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
            if (propertyChangedEventHandler == null)
                return;
            propertyChangedEventHandler((object)value0, value1);
        }

        /// <summary>
        /// Every property setter and destroyer in these classes reaches listeners through this
        /// method, with this instance as the sender.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Locked on the instance for the same reason as the PropertyChanged accessors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // Same local-copy pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> errorsChangedEventHandler = this.m_ErrorsChanged;
            if (errorsChangedEventHandler == null)
                return;
            errorsChangedEventHandler((object)value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IXformRotateManager* RawNativeModel
        {
            // Reads the pointer through the handle on every access, so callers get whatever the
            // handle's block currently holds.
            get
            {
                IXformRotateManager* ptr2 = this.m_spNativeModel.@get();
                // Keeps this view model, and with it the handle in m_spNativeModel, alive until
                // the pointer has been read.
                GC.KeepAlive(this);
                return ptr2;
            }
        }

        /// <summary>
        /// Adds a destroyer to the chain unless an equal delegate is already in it.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so the method group on the same
            // instance counts as a duplicate even though each call creates a new delegate.
            // Registering DestroyOKCommandProperty twice therefore adds it once.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), (object)destroyer) == -1)
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) does nothing in this class; only the disposing path releases
            // anything.
            if (disposing)
            {
                try
                {
                    // Destroyers run first, while the native model handle still exists, so
                    // PropertyChanged handlers they trigger can still read RawNativeModel.
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        // This finally runs even if a destroyer throws, so the observer block is
                        // still freed.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // Disposed last, after every destroyer and the observer, because it
                            // holds the pointer those steps may reach.
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls the virtual Dispose(true), so a derived override runs first and then chains back
        /// here.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Dialog base over an IXformRotateManager built on NativeViewModelBase5, with the same four
    /// commands and the same teardown as DialogViewModel10.
    /// </summary>
    public class SimpleDialogViewModel : NativeViewModelBase5, IDisposable
    {
        /// <summary>
        /// Private to this class and distinct from NativeViewModelBase5's flag; only the override
        /// below sets it.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor has already created both handles when these commands and their
        /// destroyers are registered.
        /// </summary>
        public unsafe SimpleDialogViewModel(IXformRotateManager* nativeModel) : base(nativeModel)
        {
            // The lambda dereferences RawNativeModel on each execution, reading the pointer
            // through m_spNativeModel at that moment.
            this.m_OKCommand = new ActionCommand(() => this.RawNativeModel->OK());
            this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
            this.m_ApplyCommand = new ActionCommand(() => this.RawNativeModel->Apply());
            this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
            this.m_CancelCommand = new ActionCommand(() => this.RawNativeModel->Cancel());
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.m_HelpCommand = new ActionCommand(() => this.RawNativeModel->Help());
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
        }

        private void ReleaseNativeResources()
        {
        }

        private void ReleaseManagedResources()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get => this.m_OKCommand;
        }

        /// <summary>
        /// Teardown for OKCommand, run from NativeViewModelBase5.ReleaseManagedResources. The field
        /// is cleared and the change raised before any disposal.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [Browsable(false)]
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get => this.m_ApplyCommand;
        }

        /// <summary>
        /// Same teardown order for ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get => this.m_CancelCommand;
        }

        /// <summary>
        /// Same teardown order for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get => this.m_HelpCommand;
        }

        /// <summary>
        /// Same teardown order for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var wrapped = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            if (wrapped is IDisposable disposable)
                disposable.Dispose();
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Trace for Dispose(): NativeViewModelBase5.Dispose calls this with true, the flag is
            // set, and the finally calls base.Dispose(true). That runs the OK, Apply, Cancel and
            // Help destroyers, then frees the observer block and then the native-model block.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }

                    // The finally still runs before the method returns, and the
                    // base.Dispose(false) block below is skipped on this path.
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
            }
            finally
            {
                // Only reached for disposing false, which the shown base treats as a no-op.
                base.Dispose(false);
            }
        }
    }
}
