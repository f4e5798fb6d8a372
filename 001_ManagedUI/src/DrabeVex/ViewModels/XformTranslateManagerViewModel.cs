/*
 * Binds the translate operation's settings to WPF through a native manager pointer. Three enum
 * properties store their values as ints in the native model, and three parameterized commands
 * parse a string argument into those enums and assign them; six more commands forward straight to
 * native calls. Thirteen editable wrappers each receive the address of one native field, so edits
 * reach native memory without a copy. Every command and wrapper is paired with a destroyer
 * registered in the constructor, which nulls the field, raises PropertyChanged and then disposes
 * the old value.
 */
using System;
using System.ComponentModel;
using ManagedUI.Interop;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using NativeInterop;
using System.Windows;
using DrabeVex;
using System.Linq.Expressions;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    public partial class XformTranslateManagerViewModel : DialogViewModel13
    {

        public enum CplaneCoordinateMode
        {
            Default,
            LatheRadius,
            LatheDiameter
        }

        /// <summary>
        /// The ints stored natively are the implicit member values, BetweenEachCopy 0 and
        /// AcrossAllCopies 1, so reordering or inserting members changes what native code receives.
        /// </summary>
        public enum TranslateDistanceMethod
        {
            BetweenEachCopy,
            AcrossAllCopies
        }

        /// <summary>
        /// DefinedSide is 0, OppositeSide 1 and BothSides 2 through the int casts in Direction, so
        /// the string "BothSides" from SetDirectionCommand becomes 2 in the native Direction field.
        /// </summary>
        public enum TranslateDirection
        {
            DefinedSide,
            OppositeSide,
            BothSides
        }

        /// <summary>
        /// Copy is 0, Move 1 and Join 2 when they cross to native through CreateResultBy; changing
        /// the member order changes the stored ints.
        /// </summary>
        public enum ResultMethod
        {
            Copy,
            Move,
            Join
        }


        #region Private Fields ===========================================
        bool m_IsDisposed;
        ICommand m_SetCreateResultByCommand;
        ICommand m_ReselectSelectionCommand;
        ICommand m_SetApplyDistanceByCommand;
        ICommand m_SetDirectionCommand;
        ICommand m_ReselectVectorCommand;
        ICommand m_PreviewCommand;
        ICommand m_FitCommand;
        ICommand m_SelectColorCommand;
        ICommand m_SelectLevelCommand;

        #endregion

        /// <summary>
        /// Commands are created first, then the editable wrappers, and each destroyer is registered
        /// right after its object, so the destroyer list follows this order. The base receives the
        /// IXformTranslateManager pointer, while the lambdas reach the native model through
        /// RawNativeModel at the moment they execute.
        /// </summary>
        public unsafe XformTranslateManagerViewModel(IXformTranslateManager* nativeModel) : base(nativeModel)
        {
            // Parameterized commands route their argument to the On*Command methods below, which
            // parse it into an enum; the ActionCommand lambdas take no argument.
            m_SetCreateResultByCommand = new RelayParameterizedCommand(OnSetCreateResultByCommand);
            RegisterPropertyDestroyer(DestroySetCreateResultByCommandProperty);
            m_ReselectSelectionCommand = new ActionCommand(() => RawNativeModel->ReselectSelection());
            RegisterPropertyDestroyer(DestroyReselectSelectionCommandProperty);
            m_SetApplyDistanceByCommand = new RelayParameterizedCommand(OnSetApplyDistanceByCommand);
            RegisterPropertyDestroyer(DestroySetApplyDistanceByCommandProperty);
            m_SetDirectionCommand = new RelayParameterizedCommand(OnSetDirectionCommand);
            RegisterPropertyDestroyer(DestroySetDirectionCommandProperty);
            m_ReselectVectorCommand = new ActionCommand(() => RawNativeModel->ReselectVector());
            RegisterPropertyDestroyer(DestroyReselectVectorCommandProperty);
            m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            m_FitCommand = new ActionCommand(() => RawNativeModel->Fit());
            RegisterPropertyDestroyer(DestroyFitCommandProperty);
            m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
            RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
            // &nativeModel->Number passes the field's address, so the wrapper reads and writes the
            // native int in place; the native model has to stay alive for as long as the wrapper
            // is used.
            m_Number = new EditableIntViewModel(&nativeModel->Number);
            RegisterPropertyDestroyer(DestroyNumberProperty);
            m_EnableApplyDistanceBy = new EditableBoolViewModel(&nativeModel->EnableApplyDistanceBy);
            RegisterPropertyDestroyer(DestroyEnableApplyDistanceByProperty);
            // X, Y and Z wrap three separate native doubles, and Length and Angle wrap two more;
            // each edit lands directly in its own field of the native model.
            m_X = new EditableDoubleViewModel(&nativeModel->X);
            RegisterPropertyDestroyer(DestroyXProperty);
            m_Y = new EditableDoubleViewModel(&nativeModel->Y);
            RegisterPropertyDestroyer(DestroyYProperty);
            m_Z = new EditableDoubleViewModel(&nativeModel->Z);
            RegisterPropertyDestroyer(DestroyZProperty);
            m_Length = new EditableDoubleViewModel(&nativeModel->Length);
            RegisterPropertyDestroyer(DestroyLengthProperty);
            m_Angle = new EditableDoubleViewModel(&nativeModel->Angle);
            RegisterPropertyDestroyer(DestroyAngleProperty);
            m_AutoPreview = new EditableBoolViewModel(&nativeModel->AutoPreview);
            RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
            m_UseNewAttributeLevel = new EditableBoolViewModel(&nativeModel->UseNewAttributeLevel);
            RegisterPropertyDestroyer(DestroyUseNewAttributeLevelProperty);
            m_UseNewAttributeColor = new EditableBoolViewModel(&nativeModel->UseNewAttributeColor);
            RegisterPropertyDestroyer(DestroyUseNewAttributeColorProperty);
            m_Level = new EditableIntViewModel(&nativeModel->Level);
            RegisterPropertyDestroyer(DestroyLevelProperty);
            m_SeparateByLevel = new EditableBoolViewModel(&nativeModel->SeparateByLevel);
            RegisterPropertyDestroyer(DestroySeparateByLevelProperty);
            // ResultColor is registered last, so its destroyer is the final entry in the list.
            m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            RegisterPropertyDestroyer(DestroyResultColorProperty);
        }

        /// <summary>
        /// Reads and writes the native int on every access, with no managed copy. The getter casts
        /// without a range check, so a native 5 comes back as an undefined ResultMethod value
        /// instead of throwing. The setter raises CreateResultBy on every assignment, even when the
        /// value has not changed.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get { return (ResultMethod)RawNativeModel->CreateResultBy; }
            set
            {
                RawNativeModel->CreateResultBy = (int)value;
                RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Uses the same int mapping as CreateResultBy: AcrossAllCopies is written as 1. The notice
        /// is raised after the native write, so listeners read the new value.
        /// </summary>
        public unsafe TranslateDistanceMethod ApplyDistanceBy
        {
            get { return (TranslateDistanceMethod)RawNativeModel->ApplyDistanceBy; }
            set
            {
                RawNativeModel->ApplyDistanceBy = (int)value;
                RaisePropertyChanged("ApplyDistanceBy");
            }
        }

        /// <summary>
        /// Setting OppositeSide writes 1 to the native field; reading it back casts the int without
        /// validation.
        /// </summary>
        public unsafe TranslateDirection Direction
        {
            get { return (TranslateDirection)RawNativeModel->Direction; }
            set
            {
                RawNativeModel->Direction = (int)value;
                RaisePropertyChanged("Direction");
            }
        }

        /// <summary>
        /// Returns null once DestroyNumberProperty has run; bindings learn of this from the
        /// PropertyChanged raised there.
        /// </summary>
        public EditableIntViewModel Number
        {
            get { return m_Number; }
        }

        public EditableBoolViewModel EnableApplyDistanceBy
        {
            get { return m_EnableApplyDistanceBy; }
        }

        public EditableDoubleViewModel X
        {
            get { return m_X; }
        }

        public EditableDoubleViewModel Y
        {
            get { return m_Y; }
        }

        public EditableDoubleViewModel Z
        {
            get { return m_Z; }
        }

        public EditableDoubleViewModel Length
        {
            get { return m_Length; }
        }

        public EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
        }

        public EditableBoolViewModel AutoPreview
        {
            get { return m_AutoPreview; }
        }

        public EditableBoolViewModel UseNewAttributeLevel
        {
            get { return m_UseNewAttributeLevel; }
        }

        public EditableBoolViewModel UseNewAttributeColor
        {
            get { return m_UseNewAttributeColor; }
        }

        public EditableIntViewModel Level
        {
            get { return m_Level; }
        }

        public EditableBoolViewModel SeparateByLevel
        {
            get { return m_SeparateByLevel; }
        }

        /// <summary>
        /// Follows the same pattern as the other wrappers: it is created over
        /// &amp;nativeModel-&gt;ResultColor and becomes null after its destroyer runs.
        /// </summary>
        public EditableColorViewModel ResultColor
        {
            get { return m_ResultColor; }
        }


        private void CheckForDestroyedProperties()
        {
        }


        #region Public Properties ========================================
        /// <summary>
        /// Unlike the dialog's commands, these carry no Browsable(false), so designers that honor
        /// that attribute list them.
        /// </summary>
        [DisplayName("SetCreateResultByCommand")]
        public ICommand SetCreateResultByCommand
        {
            get { return m_SetCreateResultByCommand; }
        }
 
        /// <summary>
        /// Sets the inherited m_InPropertyDestroyer flag on entry, as every destroyer here does. It
        /// captures the command, nulls the field and announces the change before disposing, so a
        /// handler that re-reads SetCreateResultByCommand sees null instead of a disposed command.
        /// Dispose runs only when the command implements IDisposable.
        /// </summary>
        private void DestroySetCreateResultByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_SetCreateResultByCommand;
            m_SetCreateResultByCommand = null;
            RaisePropertyChanged("SetCreateResultByCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("ReselectSelectionCommand")]
        public ICommand ReselectSelectionCommand
        {
            get { return m_ReselectSelectionCommand; }
        }
 
        private void DestroyReselectSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_ReselectSelectionCommand;
            m_ReselectSelectionCommand = null;
            RaisePropertyChanged("ReselectSelectionCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("SetApplyDistanceByCommand")]
        public ICommand SetApplyDistanceByCommand
        {
            get { return m_SetApplyDistanceByCommand; }
        }

        private void DestroySetApplyDistanceByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_SetApplyDistanceByCommand;
            m_SetApplyDistanceByCommand = null;
            RaisePropertyChanged("SetApplyDistanceByCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get { return m_SetDirectionCommand; }
        }

        private void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_SetDirectionCommand;
            m_SetDirectionCommand = null;
            RaisePropertyChanged("SetDirectionCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("ReselectVectorCommand")]
        public ICommand ReselectVectorCommand
        {
            get { return m_ReselectVectorCommand; }
        }
 
        private void DestroyReselectVectorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_ReselectVectorCommand;
            m_ReselectVectorCommand = null;
            RaisePropertyChanged("ReselectVectorCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get { return m_PreviewCommand; }
        }
 
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("FitCommand")]
        public ICommand FitCommand
        {
            get { return m_FitCommand; }
        }

        private void DestroyFitCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_FitCommand;
            m_FitCommand = null;
            RaisePropertyChanged("FitCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get { return m_SelectColorCommand; }
        }

        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get { return m_SelectLevelCommand; }
        }

        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var spProperty = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            (spProperty as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Created in the constructor over the native Number field; its only other assignment is
        /// the null in DestroyNumberProperty.
        /// </summary>
        private EditableIntViewModel m_Number;

        /// <summary>
        /// The wrapper variable is typed, so Dispose is called directly behind a null check.
        /// Running this destroyer twice is harmless: the second pass finds null, raises one more
        /// notice and disposes nothing.
        /// </summary>
        private void DestroyNumberProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel spProperty = m_Number;
            m_Number = null;
            RaisePropertyChanged("Number");
            spProperty?.Dispose();
        }
        private EditableBoolViewModel m_EnableApplyDistanceBy;

        private void DestroyEnableApplyDistanceByProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel spProperty = m_EnableApplyDistanceBy;
            m_EnableApplyDistanceBy = null;
            RaisePropertyChanged("EnableApplyDistanceBy");
            spProperty?.Dispose();
        }
        /// <summary>
        /// X is one of three coordinate wrappers; X, Y and Z are each destroyed separately, and
        /// each raises its own notice.
        /// </summary>
        private EditableDoubleViewModel m_X;

        private void DestroyXProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spProperty = m_X;
            m_X = null;
            RaisePropertyChanged("X");
            spProperty?.Dispose();
        }
        private EditableDoubleViewModel m_Y;

        private void DestroyYProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spProperty = m_Y;
            m_Y = null;
            RaisePropertyChanged("Y");
            spProperty?.Dispose();
        }
        private EditableDoubleViewModel m_Z;

        private void DestroyZProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spProperty = m_Z;
            m_Z = null;
            RaisePropertyChanged("Z");
            spProperty?.Dispose();
        }
        private EditableDoubleViewModel m_Length;

        private void DestroyLengthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spProperty = m_Length;
            m_Length = null;
            RaisePropertyChanged("Length");
            spProperty?.Dispose();
        }
        private EditableDoubleViewModel m_Angle;

        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spProperty = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            spProperty?.Dispose();
        }
        private EditableBoolViewModel m_AutoPreview;

        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel spProperty = m_AutoPreview;
            m_AutoPreview = null;
            RaisePropertyChanged("AutoPreview");
            spProperty?.Dispose();
        }
        private EditableBoolViewModel m_UseNewAttributeLevel;

        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel spProperty = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged("UseNewAttributeLevel");
            spProperty?.Dispose();
        }
        private EditableBoolViewModel m_UseNewAttributeColor;

        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel spProperty = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged("UseNewAttributeColor");
            spProperty?.Dispose();
        }
        private EditableIntViewModel m_Level;

        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel spProperty = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            spProperty?.Dispose();
        }
        private EditableBoolViewModel m_SeparateByLevel;

        private void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel spProperty = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged("SeparateByLevel");
            spProperty?.Dispose();
        }
        private EditableColorViewModel m_ResultColor;

        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableColorViewModel spProperty = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            spProperty?.Dispose();
        }

        #endregion


        #region Private OnCommand Methods ================================

        /// <summary>
        /// Enum.Parse is case-sensitive here and accepts a member name or a number. "Move" and "1"
        /// both set Move, "move" throws ArgumentException, and null throws ArgumentNullException. A
        /// numeric string outside 0..2, such as "7", parses without error and is written to the
        /// native field as 7.
        /// </summary>
        void OnSetCreateResultByCommand(string value)
        {
            // ResultMethod.Copy.GetType() is typeof(ResultMethod); any member would give the same
            // type.
            CreateResultBy = (ResultMethod)Enum.Parse(ResultMethod.Copy.GetType(), value);

        }

        /// <summary>
        /// The same parsing rules apply; "AcrossAllCopies" assigns ApplyDistanceBy, which writes 1
        /// natively and raises ApplyDistanceBy.
        /// </summary>
        void OnSetApplyDistanceByCommand(string value)
        {
            ApplyDistanceBy = (TranslateDistanceMethod)Enum.Parse(TranslateDistanceMethod.BetweenEachCopy.GetType(), value);
        }

        /// <summary>
        /// "BothSides" sets Direction to 2 in the native model. An unknown name throws before
        /// anything is written, so the native value stays unchanged.
        /// </summary>
        void OnSetDirectionCommand(string value)
        {
            Direction = (TranslateDirection)Enum.Parse(TranslateDirection.DefinedSide.GetType(), value);
        }



        #endregion Commands

        #region IDisposable
        /// <summary>
        /// With disposing true, the local flag is set and base.Dispose(true) runs from the finally,
        /// so the base is reached even if that step throws. The disposing-false branch forwards
        /// false from inside an empty try.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
        }
        #endregion IDisposable

    }
}
