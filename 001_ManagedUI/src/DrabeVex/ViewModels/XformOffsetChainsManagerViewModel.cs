/*
 * Binds the offset-chains dialog's native settings for the UI. Four enum properties read and write
 * int fields of the native model directly. Sixteen Editable*ViewModel wrappers each receive the
 * address of one native field. Ten commands either call a native action or parse a string
 * parameter into one of the enum properties. The constructor builds every command and wrapper and
 * registers a destroyer for each one; each destroyer nulls its field, raises PropertyChanged for
 * it and disposes the old object. The four enums at the end fix the integers the native fields
 * store.
 */
using ManagedUI.Interop;
using System;
using System.Windows.Input;
using QuameFen.MVVM;


namespace DrabeVex.ViewModels
{
    public partial class XformOffsetChainsManagerViewModel : DialogViewModel7
    {
        /// <summary>
        /// This local disposed flag is independent of any flag in the base classes; Dispose(true)
        /// and DataContextDestroyers set it.
        /// </summary>
        bool m_IsDisposed;
        /// <summary>
        /// This field and the other Set...Command fields hold parameterized commands whose string
        /// argument is parsed into an enum property. The remaining command fields hold commands
        /// that call one native action.
        /// </summary>
        ICommand m_SetCreateResultByCommand;
        ICommand m_ReselectCommand;
        ICommand m_SetCalculateDepthByCommand;
        ICommand m_SetDirectionCommand;
        ICommand m_SetCornersToFilletCommand;
        ICommand m_SelectPositionCommand;
        ICommand m_PreviewCommand;
        ICommand m_FitCommand;
        ICommand m_SelectColorCommand;
        ICommand m_SelectLevelCommand;
        /// <summary>
        /// Each Editable*ViewModel field wraps one field of the native model by address and is
        /// disposed by its own destroyer.
        /// </summary>
        EditableBoolViewModel m_EnableSlot;
        EditableBoolViewModel m_EnableButtons;
        EditableIntViewModel m_Number;
        EditableDoubleViewModel m_Distance;
        EditableDoubleViewModel m_Depth;
        EditableDoubleViewModel m_Angle;
        EditableBoolViewModel m_FilletCorners;
        EditableBoolViewModel m_InfiniteLookAhead;
        EditableDoubleViewModel m_Tolerance;
        EditableDoubleViewModel m_MaximumDepth;
        EditableBoolViewModel m_AutoPreview;
        EditableBoolViewModel m_UseNewAttributeLevel;
        EditableBoolViewModel m_UseNewAttributeColor;
        EditableIntViewModel m_Level;
        EditableBoolViewModel m_SeparateByLevel;
        EditableColorViewModel m_ResultColor;

        /// <summary>
        /// Here nativeModel is used directly to take field addresses, while the commands go through
        /// RawNativeModel at execution time. Because the wrappers get pointers into the native
        /// object, that object has to stay alive as long as they do.
        /// </summary>
        public unsafe XformOffsetChainsManagerViewModel(IXformOffsetChainsManager* nativeModel) : base(nativeModel)
        {
            // The method group becomes the command's action; OnSetCreateResultByCommand receives
            // the command parameter as a string.
            this.m_SetCreateResultByCommand = new RelayParameterizedCommand(this.OnSetCreateResultByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCreateResultByCommandProperty);
            // RawNativeModel is read only when the command executes, so the pointer in effect at
            // that moment is the one used.
            this.m_ReselectCommand = new ActionCommand(() => this.RawNativeModel->Reselect());
            this.RegisterPropertyDestroyer(this.DestroyReselectCommandProperty);
            this.m_SetCalculateDepthByCommand = new RelayParameterizedCommand(this.OnSetCalculateDepthByCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCalculateDepthByCommandProperty);
            this.m_SetDirectionCommand = new RelayParameterizedCommand(this.OnSetDirectionCommand);
            this.RegisterPropertyDestroyer(this.DestroySetDirectionCommandProperty);
            this.m_SetCornersToFilletCommand = new RelayParameterizedCommand(this.OnSetCornersToFilletCommand);
            this.RegisterPropertyDestroyer(this.DestroySetCornersToFilletCommandProperty);
            this.m_SelectPositionCommand = new ActionCommand(() => this.RawNativeModel->SelectPosition());
            this.RegisterPropertyDestroyer(this.DestroySelectPositionCommandProperty);
            this.m_PreviewCommand = new ActionCommand(() => this.RawNativeModel->Preview());
            this.RegisterPropertyDestroyer(this.DestroyPreviewCommandProperty);
            this.m_FitCommand = new ActionCommand(() => this.RawNativeModel->Fit());
            this.RegisterPropertyDestroyer(this.DestroyFitCommandProperty);
            this.m_SelectColorCommand = new ActionCommand(() => this.RawNativeModel->SelectColor());
            this.RegisterPropertyDestroyer(this.DestroySelectColorCommandProperty);
            this.m_SelectLevelCommand = new ActionCommand(() => this.RawNativeModel->SelectLevel());
            this.RegisterPropertyDestroyer(this.DestroySelectLevelCommandProperty);
            // The wrapper is given the address of the EnableSlot field inside the native object,
            // not a copy of its current value.
            this.m_EnableSlot = new EditableBoolViewModel(&nativeModel->EnableSlot);
            this.RegisterPropertyDestroyer(this.DestroyEnableSlotProperty);
            this.m_EnableButtons = new EditableBoolViewModel(&nativeModel->EnableButtons);
            this.RegisterPropertyDestroyer(this.DestroyEnableButtonsProperty);
            // Int wrapper over the native Number field. Wrappers are registered after all ten
            // commands, so their destroyers come later in the list.
            this.m_Number = new EditableIntViewModel(&nativeModel->Number);
            this.RegisterPropertyDestroyer(this.DestroyNumberProperty);
            this.m_Distance = new EditableDoubleViewModel(&nativeModel->Distance);
            this.RegisterPropertyDestroyer(this.DestroyDistanceProperty);
            this.m_Depth = new EditableDoubleViewModel(&nativeModel->Depth);
            this.RegisterPropertyDestroyer(this.DestroyDepthProperty);
            this.m_Angle = new EditableDoubleViewModel(&nativeModel->Angle);
            this.RegisterPropertyDestroyer(this.DestroyAngleProperty);
            this.m_FilletCorners = new EditableBoolViewModel(&nativeModel->FilletCorners);
            this.RegisterPropertyDestroyer(this.DestroyFilletCornersProperty);
            this.m_InfiniteLookAhead = new EditableBoolViewModel(&nativeModel->InfiniteLookAhead);
            this.RegisterPropertyDestroyer(this.DestroyInfiniteLookAheadProperty);
            this.m_Tolerance = new EditableDoubleViewModel(&nativeModel->Tolerance);
            this.RegisterPropertyDestroyer(this.DestroyToleranceProperty);
            this.m_MaximumDepth = new EditableDoubleViewModel(&nativeModel->MaximumDepth);
            this.RegisterPropertyDestroyer(this.DestroyMaximumDepthProperty);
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
        /// The native field is a plain int and the getter casts it with no range check. An unknown
        /// value such as 7 comes back as (ResultMethod)7 rather than failing.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                return (ResultMethod)this.RawNativeModel->CreateResultBy;
            }
            set
            {
                // The native memory is written first and the notice raised after, so a binding
                // that re-reads on the notice sees the new value. The notice is raised even when
                // the value did not change.
                this.RawNativeModel->CreateResultBy = (int)value;
                this.RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Uses the same int-to-enum mapping as CreateResultBy: native 0 reads as Absolute and 1 as
        /// Incremental, even though Incremental is declared first.
        /// </summary>
        public unsafe DepthMethod CalculateDepthBy
        {
            get
            {
                return (DepthMethod)this.RawNativeModel->CalculateDepthBy;
            }
            set
            {
                this.RawNativeModel->CalculateDepthBy = (int)value;
                this.RaisePropertyChanged("CalculateDepthBy");
            }
        }

        /// <summary>
        /// Native 0, 1 and 2 map to DefinedSide, OppositeSide and BothSides; setting BothSides
        /// stores 2.
        /// </summary>
        public unsafe TranslateDirection Direction
        {
            get
            {
                return (TranslateDirection)this.RawNativeModel->Direction;
            }
            set
            {
                this.RawNativeModel->Direction = (int)value;
                this.RaisePropertyChanged("Direction");
            }
        }

        /// <summary>
        /// Native 0 is Sharp and 1 is All; any other stored int is returned as an undeclared
        /// FilletCornerStyle value.
        /// </summary>
        public unsafe FilletCornerStyle CornersToFillet
        {
            get
            {
                return (FilletCornerStyle)this.RawNativeModel->CornersToFillet;
            }
            set
            {
                this.RawNativeModel->CornersToFillet = (int)value;
                this.RaisePropertyChanged("CornersToFillet");
            }
        }

        /// <summary>
        /// Returns the wrapper, or null once DestroyEnableSlotProperty has run; bindings learn of
        /// the null through the PropertyChanged raised there.
        /// </summary>
        public EditableBoolViewModel EnableSlot
        {
            get
            {
                return m_EnableSlot;
            }
        }

        public EditableBoolViewModel EnableButtons
        {
            get
            {
                return m_EnableButtons;
            }
        }

        /// <summary>
        /// Like the other wrapper properties, this has no setter, so the UI edits the value through
        /// the wrapper rather than replacing the wrapper.
        /// </summary>
        public EditableIntViewModel Number
        {
            get
            {
                return m_Number;
            }
        }

        /// <summary>
        /// EditableDoubleViewModel is shared by Distance, Depth, Angle, Tolerance and MaximumDepth,
        /// each pointing at a different native field.
        /// </summary>
        public EditableDoubleViewModel Distance
        {
            get
            {
                return m_Distance;
            }
        }

        public EditableDoubleViewModel Depth
        {
            get
            {
                return m_Depth;
            }
        }

        public EditableDoubleViewModel Angle
        {
            get
            {
                return m_Angle;
            }
        }

        public EditableBoolViewModel FilletCorners
        {
            get
            {
                return m_FilletCorners;
            }
        }

        public EditableBoolViewModel InfiniteLookAhead
        {
            get
            {
                return m_InfiniteLookAhead;
            }
        }

        public EditableDoubleViewModel Tolerance
        {
            get
            {
                return m_Tolerance;
            }
        }

        public EditableDoubleViewModel MaximumDepth
        {
            get
            {
                return m_MaximumDepth;
            }
        }

        public EditableBoolViewModel AutoPreview
        {
            get
            {
                return m_AutoPreview;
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

        /// <summary>
        /// This is the only color wrapper; the constructor creates it once, and only
        /// DestroyResultColorProperty sets it to null.
        /// </summary>
        public EditableColorViewModel ResultColor
        {
            get
            {
                return m_ResultColor;
            }
        }

        /// <summary>
        /// Sets only the local disposed flag; it runs no destroyer and frees nothing.
        /// </summary>
        void DataContextDestroyers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        void RegisterPropertyGenerators()
        {
        }
        #region Properties
        /// <summary>
        /// Unlike the commands in DialogViewModel8, these carry no Browsable(false), so a property
        /// grid lists them along with the other public properties.
        /// </summary>
        [System.ComponentModel.DisplayName("SetCreateResultByCommand")]
        public ICommand SetCreateResultByCommand
        {
            get
            {
                return m_SetCreateResultByCommand;
            }
        }
        /// <summary>
        /// The field is cleared and PropertyChanged raised so bindings drop the command, then the
        /// old command is disposed only if it implements IDisposable. Every later command destroyer
        /// follows the same order.
        /// </summary>
        void DestroySetCreateResultByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SetCreateResultByCommand;
            m_SetCreateResultByCommand = null;
            RaisePropertyChanged("SetCreateResultByCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("ReselectCommand")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }
        }
        void DestroyReselectCommandProperty()
        {
            // The shared flag is set before the notice, so anything reading it during
            // PropertyChanged sees true.
            m_InPropertyDestroyer = true;
            var value = m_ReselectCommand;
            m_ReselectCommand = null;
            RaisePropertyChanged("ReselectCommand");
            (value as IDisposable)?.Dispose();
            // Holds this instance reachable until the old command has been disposed.
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SetCalculateDepthByCommand")]
        public ICommand SetCalculateDepthByCommand
        {
            get
            {
                return m_SetCalculateDepthByCommand;
            }
        }
        void DestroySetCalculateDepthByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SetCalculateDepthByCommand;
            m_SetCalculateDepthByCommand = null;
            RaisePropertyChanged("SetCalculateDepthByCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
        }
        void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SetDirectionCommand;
            m_SetDirectionCommand = null;
            RaisePropertyChanged("SetDirectionCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SetCornersToFilletCommand")]
        public ICommand SetCornersToFilletCommand
        {
            get
            {
                return m_SetCornersToFilletCommand;
            }
        }
        void DestroySetCornersToFilletCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SetCornersToFilletCommand;
            m_SetCornersToFilletCommand = null;
            RaisePropertyChanged("SetCornersToFilletCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SelectPositionCommand")]
        public ICommand SelectPositionCommand
        {
            get
            {
                return m_SelectPositionCommand;
            }
        }
        /// <summary>
        /// Action commands take no parameter. After this destroyer runs, SelectPositionCommand
        /// returns null and a bound control has no command to execute.
        /// </summary>
        void DestroySelectPositionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectPositionCommand;
            m_SelectPositionCommand = null;
            RaisePropertyChanged("SelectPositionCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("FitCommand")]
        public ICommand FitCommand
        {
            get
            {
                return m_FitCommand;
            }
        }
        void DestroyFitCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_FitCommand;
            m_FitCommand = null;
            RaisePropertyChanged("FitCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }
        void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        [System.ComponentModel.DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
        }
        void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            (value as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Wrapper destroyers test for null explicitly because the field type is known. A second
        /// call finds the field already null, so it only raises PropertyChanged again and disposes
        /// nothing.
        /// </summary>
        void DestroyEnableSlotProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_EnableSlot;
            m_EnableSlot = null;
            RaisePropertyChanged("EnableSlot");
            // This check is false when the destroyer runs a second time, so the wrapper is never
            // disposed twice through this path.
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyEnableButtonsProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_EnableButtons;
            m_EnableButtons = null;
            RaisePropertyChanged("EnableButtons");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Uses the same null, notify, dispose order for the Number wrapper.
        /// </summary>
        void DestroyNumberProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Number;
            m_Number = null;
            RaisePropertyChanged("Number");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyDepthProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Depth;
            m_Depth = null;
            RaisePropertyChanged("Depth");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyFilletCornersProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_FilletCorners;
            m_FilletCorners = null;
            RaisePropertyChanged("FilletCorners");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyInfiniteLookAheadProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_InfiniteLookAhead;
            m_InfiniteLookAhead = null;
            RaisePropertyChanged("InfiniteLookAhead");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Tolerance;
            m_Tolerance = null;
            RaisePropertyChanged("Tolerance");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyMaximumDepthProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_MaximumDepth;
            m_MaximumDepth = null;
            RaisePropertyChanged("MaximumDepth");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AutoPreview;
            m_AutoPreview = null;
            RaisePropertyChanged("AutoPreview");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged("SeparateByLevel");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// This is the last destroyer the constructor registers.
        /// </summary>
        void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            if (value != null)
            {
                value.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        /// <summary>
        /// Enum.Parse matches the string case-sensitively by member name or by numeric text. "Join"
        /// gives ResultMethod.Join, stored natively as 2, and "2" gives the same. Numeric text
        /// outside the declared values, such as "9", is accepted as (ResultMethod)9. An unknown
        /// name throws ArgumentException and a null parameter throws ArgumentNullException, and in
        /// both cases the native field is left unchanged.
        /// </summary>
        void OnSetCreateResultByCommand(string value)
        {
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Parsing "Incremental" writes 1 into the native CalculateDepthBy field through the
        /// property setter, which then raises PropertyChanged.
        /// </summary>
        void OnSetCalculateDepthByCommand(string value)
        {
            CalculateDepthBy = (DepthMethod)Enum.Parse(typeof(DepthMethod), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The parsed value goes through the Direction setter, so PropertyChanged("Direction") is
        /// raised after the native write.
        /// </summary>
        void OnSetDirectionCommand(string value)
        {
            Direction = (TranslateDirection)Enum.Parse(typeof(TranslateDirection), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Names are case-sensitive here: "All" parses, but "all" throws ArgumentException.
        /// </summary>
        void OnSetCornersToFilletCommand(string value)
        {
            CornersToFillet = (FilletCornerStyle)Enum.Parse(typeof(FilletCornerStyle), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Sets only the local flag. The finally passes on to the base Dispose whatever the value
        /// of disposing and even if the code above throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    /// <summary>
    /// These values are the integers stored in the native CalculateDepthBy field. The members are
    /// listed out of numeric order, so any reordering has to keep the explicit values.
    /// </summary>
    public enum DepthMethod
{
    Incremental = 1,
    Absolute = 0,
}
/// <summary>
/// The declared values are what CornersToFillet stores; changing one changes what the native side
/// receives.
/// </summary>
public enum FilletCornerStyle
{
    Sharp = 0,
    All = 1,
}
/// <summary>
/// Move is 0 and Copy is 1, so a native field holding 0 reads as Move; Join and Slot follow as 2
/// and 3.
/// </summary>
public enum ResultMethod
{
    Copy = 1,
    Move = 0,
    Join = 2,
    Slot = 3,
}
/// <summary>
/// Values run from 0 in declaration order and match the native Direction int.
/// </summary>
public enum TranslateDirection
{
    DefinedSide = 0,
    OppositeSide = 1,
    BothSides = 2,
}
    }
}
