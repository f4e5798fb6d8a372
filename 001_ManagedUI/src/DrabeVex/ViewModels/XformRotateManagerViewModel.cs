using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public partial class XformRotateManagerViewModel : SimpleDialogViewModel
    {
        /// <summary>
        /// These ints are what Orientation reads from and writes to the native model, so they have
        /// to match the native numbering.
        /// </summary>
        public enum InstancesOrientation : int
        {
            Rotate = 0,
            Translate = 1
        }

        /// <summary>
        /// These ints are exchanged with the native model through CreateResultBy. Copy, Move and
        /// Join must keep the numbers 0, 1 and 2 that the native side uses.
        /// </summary>
        public enum ResultMethod : int
        {
            Copy = 0,
            Move = 1,
            Join = 2
        }

        /// <summary>
        /// These ints are exchanged with the native model through Direction, so the numbering has
        /// to match the native side.
        /// </summary>
        public enum TranslateDirection : int
        {
            Defined = 0,
            Opposite = 1,
            Both = 2
        }

        /// <summary>
        /// These ints are exchanged with the native model through ApplyDistanceBy, so the numbering
        /// has to match the native side.
        /// </summary>
        public enum TranslateDistanceMethod : int
        {
            BetweenEachCopy = 0,
            AcrossAllCopies = 1
        }

        private bool m_IsDisposed;
        private global::System.Windows.Input.ICommand m_SetCreateResultByCommand;
        private global::System.Windows.Input.ICommand m_ReselectSelectionCommand;
        private global::System.Windows.Input.ICommand m_ReselectRotationCenterPointCommand;
        private global::System.Windows.Input.ICommand m_SetApplyDistanceByCommand;
        private global::System.Windows.Input.ICommand m_SetOrientationCommand;
        private global::System.Windows.Input.ICommand m_SetDirectionCommand;
        private global::System.Windows.Input.ICommand m_RemoveCommand;
        private global::System.Windows.Input.ICommand m_ResetCommand;
        private global::System.Windows.Input.ICommand m_PreviewCommand;
        private global::System.Windows.Input.ICommand m_FitCommand;
        private global::System.Windows.Input.ICommand m_SelectColorCommand;
        private global::System.Windows.Input.ICommand m_SelectLevelCommand;
        private global::ManagedUI.Interop.EditableIntViewModel m_Number;
        private global::ManagedUI.Interop.EditableDoubleViewModel m_Angle;
        private global::ManagedUI.Interop.EditableBoolViewModel m_EnableApplyDistanceBy;
        private global::ManagedUI.Interop.EditableBoolViewModel m_EnableReset;
        private global::ManagedUI.Interop.EditableBoolViewModel m_Translate;
        private global::ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;
        private global::ManagedUI.Interop.EditableIntViewModel m_Level;
        private global::ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;
        private global::ManagedUI.Interop.EditableColorViewModel m_ResultColor;

        /// <summary>
        /// Wraps a native model passed in as a raw pointer. Every command and wrapper is created
        /// together with the registration of its Destroy method, so each member built here has a
        /// matching teardown. A new member needs both steps.
        /// </summary>
        public unsafe XformRotateManagerViewModel(global::IXformRotateManager* nativeModel) : base(nativeModel)
        {
            m_SetCreateResultByCommand = new RelayParameterizedCommand(OnSetCreateResultByCommand);
            RegisterPropertyDestroyer(DestroySetCreateResultByCommandProperty);
            // The lambda dereferences RawNativeModel each time the command runs, not when it is
            // created, so it acts on whatever native model the base class holds at that moment.
            m_ReselectSelectionCommand = new ActionCommand(() => RawNativeModel->ReselectSelection());
            RegisterPropertyDestroyer(DestroyReselectSelectionCommandProperty);
            m_ReselectRotationCenterPointCommand = new ActionCommand(() => RawNativeModel->ReselectRotationCenterPoint());
            RegisterPropertyDestroyer(DestroyReselectRotationCenterPointCommandProperty);
            m_SetApplyDistanceByCommand = new RelayParameterizedCommand(OnSetApplyDistanceByCommand);
            RegisterPropertyDestroyer(DestroySetApplyDistanceByCommandProperty);
            m_SetOrientationCommand = new RelayParameterizedCommand(OnSetOrientationCommand);
            RegisterPropertyDestroyer(DestroySetOrientationCommandProperty);
            m_SetDirectionCommand = new RelayParameterizedCommand(OnSetDirectionCommand);
            RegisterPropertyDestroyer(DestroySetDirectionCommandProperty);
            m_RemoveCommand = new ActionCommand(() => RawNativeModel->Remove());
            RegisterPropertyDestroyer(DestroyRemoveCommandProperty);
            m_ResetCommand = new ActionCommand(() => RawNativeModel->Reset());
            RegisterPropertyDestroyer(DestroyResetCommandProperty);
            m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            m_FitCommand = new ActionCommand(() => RawNativeModel->Fit());
            RegisterPropertyDestroyer(DestroyFitCommandProperty);
            m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
            RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
            // The wrapper gets the address of a field inside the native model, not a copy of its
            // value, so edits read and write native memory directly. The native model has to
            // outlive the wrapper until DestroyNumberProperty has disposed it, and the same holds
            // for every wrapper built below.
            m_Number = new global::ManagedUI.Interop.EditableIntViewModel(&nativeModel->Number);
            RegisterPropertyDestroyer(DestroyNumberProperty);
            m_Angle = new global::ManagedUI.Interop.EditableDoubleViewModel(&nativeModel->Angle);
            RegisterPropertyDestroyer(DestroyAngleProperty);
            m_EnableApplyDistanceBy = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->EnableApplyDistanceBy);
            RegisterPropertyDestroyer(DestroyEnableApplyDistanceByProperty);
            m_EnableReset = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->EnableReset);
            RegisterPropertyDestroyer(DestroyEnableResetProperty);
            m_Translate = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->Translate);
            RegisterPropertyDestroyer(DestroyTranslateProperty);
            m_AutoPreview = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->AutoPreview);
            RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
            m_UseNewAttributeLevel = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
            RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
            m_UseNewAttributeColor = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
            RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
            m_Level = new global::ManagedUI.Interop.EditableIntViewModel(&nativeModel->Level);
            RegisterPropertyDestroyer(DestroyLevelProperty);
            m_SeparateByLevel = new global::ManagedUI.Interop.EditableBoolViewModel(&nativeModel->SeparateByLevel);
            RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
            m_ResultColor = new global::ManagedUI.Interop.EditableColorViewModel(&nativeModel->ResultColor);
            RegisterPropertyDestroyer(DestroyResultColorProperty);
        }

        /// <summary>
        /// This is not cached here. Each get reads the native int and each set writes it straight
        /// back.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                // The native int is cast with no range check. A value with no matching member
                // comes back as an undefined ResultMethod rather than throwing.
                return (ResultMethod)RawNativeModel->CreateResultBy;
            }
            set
            {
                // Only the int is stored natively, so renumbering a member changes what gets
                // written. The event is raised after the write, even when the value is unchanged,
                // so listeners that read the property back see the new value.
                RawNativeModel->CreateResultBy = (int)value;
                RaisePropertyChanged("CreateResultBy");
            }
        }

        public unsafe TranslateDistanceMethod ApplyDistanceBy
        {
            get
            {
                return (TranslateDistanceMethod)RawNativeModel->ApplyDistanceBy;
            }
            set
            {
                RawNativeModel->ApplyDistanceBy = (int)value;
                RaisePropertyChanged("ApplyDistanceBy");
            }
        }

        public unsafe InstancesOrientation Orientation
        {
            get
            {
                return (InstancesOrientation)RawNativeModel->Orientation;
            }
            set
            {
                RawNativeModel->Orientation = (int)value;
                RaisePropertyChanged("Orientation");
            }
        }

        public unsafe TranslateDirection Direction
        {
            get
            {
                return (TranslateDirection)RawNativeModel->Direction;
            }
            set
            {
                RawNativeModel->Direction = (int)value;
                RaisePropertyChanged("Direction");
            }
        }

        /// <summary>
        /// This returns null once DestroyNumberProperty has run. The same holds for every getter
        /// that returns a wrapper or a command.
        /// </summary>
        public global::ManagedUI.Interop.EditableIntViewModel Number
        {
            get
            {
                return m_Number;
            }
        }

        public global::ManagedUI.Interop.EditableDoubleViewModel Angle
        {
            get
            {
                return m_Angle;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel EnableApplyDistanceBy
        {
            get
            {
                return m_EnableApplyDistanceBy;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel EnableReset
        {
            get
            {
                return m_EnableReset;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel Translate
        {
            get
            {
                return m_Translate;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel AutoPreview
        {
            get
            {
                return m_AutoPreview;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
        }

        public global::ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
        }

        public global::ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
        }

        public global::ManagedUI.Interop.EditableColorViewModel ResultColor
        {
            get
            {
                return m_ResultColor;
            }
        }

        [global::System.ComponentModel.DisplayNameAttribute("SetCreateResultByCommand")]
        public global::System.Windows.Input.ICommand SetCreateResultByCommand
        {
            get
            {
                return m_SetCreateResultByCommand;
            }
        }

        /// <summary>
        /// Teardown for one member, registered in the constructor right after that member is built.
        /// The field is cleared and PropertyChanged raised before the old object is disposed, so
        /// bindings read null rather than a disposed command. Every Destroy method below keeps this
        /// same order.
        /// </summary>
        private void DestroySetCreateResultByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SetCreateResultByCommand;
            m_SetCreateResultByCommand = null;
            RaisePropertyChanged("SetCreateResultByCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            // Keeps this instance reachable until teardown has finished, so it cannot be collected
            // part way through.
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("ReselectSelectionCommand")]
        public global::System.Windows.Input.ICommand ReselectSelectionCommand
        {
            get
            {
                return m_ReselectSelectionCommand;
            }
        }

        private void DestroyReselectSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ReselectSelectionCommand;
            m_ReselectSelectionCommand = null;
            RaisePropertyChanged("ReselectSelectionCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("ReselectRotationCenterPointCommand")]
        public global::System.Windows.Input.ICommand ReselectRotationCenterPointCommand
        {
            get
            {
                return m_ReselectRotationCenterPointCommand;
            }
        }

        private void DestroyReselectRotationCenterPointCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ReselectRotationCenterPointCommand;
            m_ReselectRotationCenterPointCommand = null;
            RaisePropertyChanged("ReselectRotationCenterPointCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("SetApplyDistanceByCommand")]
        public global::System.Windows.Input.ICommand SetApplyDistanceByCommand
        {
            get
            {
                return m_SetApplyDistanceByCommand;
            }
        }

        private void DestroySetApplyDistanceByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SetApplyDistanceByCommand;
            m_SetApplyDistanceByCommand = null;
            RaisePropertyChanged("SetApplyDistanceByCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("SetOrientationCommand")]
        public global::System.Windows.Input.ICommand SetOrientationCommand
        {
            get
            {
                return m_SetOrientationCommand;
            }
        }

        private void DestroySetOrientationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SetOrientationCommand;
            m_SetOrientationCommand = null;
            RaisePropertyChanged("SetOrientationCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("SetDirectionCommand")]
        public global::System.Windows.Input.ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
        }

        private void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SetDirectionCommand;
            m_SetDirectionCommand = null;
            RaisePropertyChanged("SetDirectionCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("RemoveCommand")]
        public global::System.Windows.Input.ICommand RemoveCommand
        {
            get
            {
                return m_RemoveCommand;
            }
        }

        private void DestroyRemoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_RemoveCommand;
            m_RemoveCommand = null;
            RaisePropertyChanged("RemoveCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("ResetCommand")]
        public global::System.Windows.Input.ICommand ResetCommand
        {
            get
            {
                return m_ResetCommand;
            }
        }

        private void DestroyResetCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ResetCommand;
            m_ResetCommand = null;
            RaisePropertyChanged("ResetCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("PreviewCommand")]
        public global::System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }

        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("FitCommand")]
        public global::System.Windows.Input.ICommand FitCommand
        {
            get
            {
                return m_FitCommand;
            }
        }

        private void DestroyFitCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_FitCommand;
            m_FitCommand = null;
            RaisePropertyChanged("FitCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("SelectColorCommand")]
        public global::System.Windows.Input.ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }

        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        [global::System.ComponentModel.DisplayNameAttribute("SelectLevelCommand")]
        public global::System.Windows.Input.ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
        }

        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyNumberProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Number;
            m_Number = null;
            RaisePropertyChanged("Number");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyEnableApplyDistanceByProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EnableApplyDistanceBy;
            m_EnableApplyDistanceBy = null;
            RaisePropertyChanged("EnableApplyDistanceBy");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyEnableResetProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EnableReset;
            m_EnableReset = null;
            RaisePropertyChanged("EnableReset");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyTranslateProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Translate;
            m_Translate = null;
            RaisePropertyChanged("Translate");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_AutoPreview;
            m_AutoPreview = null;
            RaisePropertyChanged("AutoPreview");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged("SeparateByLevel");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            (oldValue as global::System.IDisposable)?.Dispose();
            global::System.GC.KeepAlive(this);
        }

        private void OnSetCreateResultByCommand(string value)
        {
            // Enum.Parse accepts a member name such as "Copy" or a number, and names are
            // case-sensitive. A null parameter throws ArgumentNullException and an unknown name
            // throws ArgumentException. A numeric string such as "5" parses without error and is
            // written to the native model as 5, although no member has that value.
            this.CreateResultBy = (ResultMethod)(global::System.Enum.Parse(typeof(ResultMethod), value));
            global::System.GC.KeepAlive(this);
        }

        private void OnSetApplyDistanceByCommand(string value)
        {
            // Follows the same parsing rules as OnSetCreateResultByCommand. An undefined numeric
            // string is passed to the native model unchanged.
            this.ApplyDistanceBy = (TranslateDistanceMethod)(global::System.Enum.Parse(typeof(TranslateDistanceMethod), value));
            global::System.GC.KeepAlive(this);
        }

        private void OnSetOrientationCommand(string value)
        {
            // Follows the same parsing rules as OnSetCreateResultByCommand. A name that is not
            // Rotate or Translate throws.
            this.Orientation = (InstancesOrientation)(global::System.Enum.Parse(typeof(InstancesOrientation), value));
            global::System.GC.KeepAlive(this);
        }

        private void OnSetDirectionCommand(string value)
        {
            // Follows the same parsing rules as OnSetCreateResultByCommand. A name that is not
            // Defined, Opposite or Both throws.
            this.Direction = (TranslateDirection)(global::System.Enum.Parse(typeof(TranslateDirection), value));
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, the flag is set and then base.Dispose(true) runs. With disposing
        /// false, only base.Dispose(false) runs.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
                    // This sits in finally so the base teardown still runs if the try body throws.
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
                    // This sits in finally so the base teardown always runs on this path as well.
                    base.Dispose(false);
                }
            }
        }
    }
}
