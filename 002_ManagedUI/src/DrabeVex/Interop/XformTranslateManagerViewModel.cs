/*
 * Binds a translate dialog to its native model on top of the command dialog base. Commands and
 * editable value sub-view-models sit in fields that only their private setters change. Each setter
 * registers itself with ViewModelBase5 on a non-null assignment, notifies listeners and disposes
 * the instance it replaces, so the base can later clear them all by calling the registered setters
 * with null. The result method, distance method and direction are not stored here: their
 * properties read and write integers in the native model through RawNativeModel. String-parameter
 * handlers parse enum names into those properties.
 */
namespace DrabeVex.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;
    using QuameFen.MVVM;
    using ManagedUI.Interop;

    public partial class XformTranslateManagerViewModel : CommandDialogViewModel2
    {
        /// <summary>
        /// Private to this class; the base keeps its own private flag with the same name, so
        /// setting this one does not mark the base as disposed, and the base flag does not set this
        /// one.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Command fields stay null until their private setters assign them, and the getters return
        /// whatever is stored, so a binding can see a null command.
        /// </summary>
        private ICommand m_SetCreateResultByCommand = null;
        private ICommand m_ReselectSelectionCommand = null;
        private ICommand m_SetApplyDistanceByCommand = null;
        private ICommand m_SetDirectionCommand = null;
        private ICommand m_ReselectVectorCommand = null;
        private ICommand m_PreviewCommand = null;
        private ICommand m_FitCommand = null;
        private ICommand m_SelectColorCommand = null;
        private ICommand m_SelectLevelCommand = null;
        /// <summary>
        /// The editable sub-view-models are owned here: replacing or clearing one through its
        /// setter disposes the previous instance.
        /// </summary>
        private EditableIntViewModel m_Number = null;
        private EditableBoolViewModel m_EnableApplyDistanceBy = null;
        private EditableDoubleViewModel m_X = null;
        private EditableDoubleViewModel m_Y = null;
        private EditableDoubleViewModel m_Z = null;
        private EditableDoubleViewModel m_Length = null;
        private EditableDoubleViewModel m_Angle = null;
        private EditableBoolViewModel m_AutoPreview = null;
        private EditableBoolViewModel m_UseNewAttributeLevel = null;
        private EditableBoolViewModel m_UseNewAttributeColor = null;
        private EditableIntViewModel m_Level = null;
        private EditableBoolViewModel m_SeparateByLevel = null;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path does work in this class; the false path goes straight to the
            // base, whose Dispose(false) does nothing.
            if (disposing)
            {
                try
                {
                    // The flag is set once; later calls leave it true and still fall through to
                    // the base release in the finally block.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The finally block makes the base release run even if the block above throws;
                    // that release clears commands and editors, then disposes the observer and the
                    // native handle.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Unlike the dialog button commands in the base class, these command properties carry no
        /// Browsable(false), so property browsers list them under their DisplayName.
        /// </summary>
        [DisplayName("SetCreateResultBy")]
        public ICommand SetCreateResultByCommand
        {
            get
            {
                ICommand spObject = m_SetCreateResultByCommand;
                return spObject;
            }
            private set
            {
                // A non-null assignment combines this lambda into the base's command destroyer; at
                // teardown the base invokes it with null, which re-enters this setter, disposes
                // the current command and raises a change for the property.
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetCreateResultByCommand = command));
                }
                ICommand spOldObject = m_SetCreateResultByCommand;
                // Reference inequality decides here: assigning the stored instance again does
                // nothing, so a redundant set never disposes the live command.
                if (spOldObject != value)
                {
                    m_SetCreateResultByCommand = value;
                    // The name passed must match the property name exactly, because WPF bindings
                    // compare it with their path to decide what to refresh.
                    RaisePropertyChanged("SetCreateResultByCommand");
                    // Commands that do not implement IDisposable are simply dropped; those that do
                    // are disposed only after listeners have been pointed at the new value.
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same ownership pattern as SetCreateResultByCommand; the lambda registered below targets
        /// this property, so at teardown it clears only m_ReselectSelectionCommand.
        /// </summary>
        [DisplayName("ReselectSelection")]
        public ICommand ReselectSelectionCommand
        {
            get
            {
                ICommand spObject = m_ReselectSelectionCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    // Each non-null set adds another copy of this lambda to the multicast
                    // destroyer; assigning three commands over time leaves three copies, and at
                    // teardown only the first copy finds a non-null field to clear.
                    RegisterCommandDestroyer(new Action<ICommand>(command => ReselectSelectionCommand = command));
                }
                ICommand spOldObject = m_ReselectSelectionCommand;
                if (spOldObject != value)
                {
                    m_ReselectSelectionCommand = value;
                    RaisePropertyChanged("ReselectSelectionCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Cleared at teardown like the other commands, with a PropertyChanged for
        /// "SetApplyDistanceByCommand" only if it still held a command.
        /// </summary>
        [DisplayName("SetApplyDistanceBy")]
        public ICommand SetApplyDistanceByCommand
        {
            get
            {
                ICommand spObject = m_SetApplyDistanceByCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetApplyDistanceByCommand = command));
                }
                ICommand spOldObject = m_SetApplyDistanceByCommand;
                if (spOldObject != value)
                {
                    m_SetApplyDistanceByCommand = value;
                    RaisePropertyChanged("SetApplyDistanceByCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand
        {
            get
            {
                ICommand spObject = m_SetDirectionCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetDirectionCommand = command));
                }
                // The old reference is captured before the field is overwritten so it can still be
                // disposed after the swap.
                ICommand spOldObject = m_SetDirectionCommand;
                if (spOldObject != value)
                {
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged("SetDirectionCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern: the assigned ICommand decides what the command does; this property only
        /// holds, announces and releases it.
        /// </summary>
        [DisplayName("ReselectVector")]
        public ICommand ReselectVectorCommand
        {
            get
            {
                ICommand spObject = m_ReselectVectorCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => ReselectVectorCommand = command));
                }
                ICommand spOldObject = m_ReselectVectorCommand;
                if (spOldObject != value)
                {
                    m_ReselectVectorCommand = value;
                    RaisePropertyChanged("ReselectVectorCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Held and released like the other commands; what running it does depends entirely on the
        /// ICommand instance assigned.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                ICommand spObject = m_PreviewCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => PreviewCommand = command));
                }
                ICommand spOldObject = m_PreviewCommand;
                if (spOldObject != value)
                {
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("Fit")]
        public ICommand FitCommand
        {
            get
            {
                ICommand spObject = m_FitCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => FitCommand = command));
                }
                // When the assigned value is null, the old command is still disposed and the field
                // becomes null, which is exactly what teardown relies on.
                ICommand spOldObject = m_FitCommand;
                if (spOldObject != value)
                {
                    m_FitCommand = value;
                    RaisePropertyChanged("FitCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get
            {
                ICommand spObject = m_SelectColorCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    // Because the setter is private, this lambda is the only route by which the
                    // base class can clear the property.
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectColorCommand = command));
                }
                ICommand spOldObject = m_SelectColorCommand;
                if (spOldObject != value)
                {
                    m_SelectColorCommand = value;
                    RaisePropertyChanged("SelectColorCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                ICommand spObject = m_SelectLevelCommand;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectLevelCommand = command));
                }
                ICommand spOldObject = m_SelectLevelCommand;
                if (spOldObject != value)
                {
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged("SelectLevelCommand");
                    IDisposable spDisposable = spOldObject as IDisposable;
                    if (spDisposable != null)
                    {
                        spDisposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Editable sub-view-models follow the command pattern with two differences. Registration
        /// goes to RegisterIntDestroyer, which appends to a list instead of combining delegates.
        /// The old instance is disposed directly through its own Dispose method, with no
        /// IDisposable cast.
        /// </summary>
        public EditableIntViewModel Number
        {
            get
            {
                EditableIntViewModel spObject = m_Number;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    // This adds one list entry per non-null assignment. The base later calls each
                    // entry with null through DynamicInvoke. A null assignment adds nothing, so
                    // that teardown pass does not grow the list it is iterating.
                    RegisterIntDestroyer(new Action<EditableIntViewModel>(viewModel => Number = viewModel));
                }
                EditableIntViewModel spOldObject = m_Number;
                if (spOldObject != value)
                {
                    m_Number = value;
                    RaisePropertyChanged("Number");
                    // The first assignment has no predecessor, so there is nothing to dispose.
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Bool editors register through RegisterBoolDestroyer; the base list stores them as plain
        /// Delegate entries next to the int and double ones.
        /// </summary>
        public EditableBoolViewModel EnableApplyDistanceBy
        {
            get
            {
                EditableBoolViewModel spObject = m_EnableApplyDistanceBy;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new Action<EditableBoolViewModel>(viewModel => EnableApplyDistanceBy = viewModel));
                }
                EditableBoolViewModel spOldObject = m_EnableApplyDistanceBy;
                if (spOldObject != value)
                {
                    m_EnableApplyDistanceBy = value;
                    RaisePropertyChanged("EnableApplyDistanceBy");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// X, Y and Z are separate editable doubles, each registered, notified and disposed on its
        /// own; replacing X leaves Y and Z untouched.
        /// </summary>
        public EditableDoubleViewModel X
        {
            get
            {
                EditableDoubleViewModel spObject = m_X;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(viewModel => X = viewModel));
                }
                EditableDoubleViewModel spOldObject = m_X;
                if (spOldObject != value)
                {
                    m_X = value;
                    RaisePropertyChanged("X");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableDoubleViewModel Y
        {
            get
            {
                EditableDoubleViewModel spObject = m_Y;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(viewModel => Y = viewModel));
                }
                EditableDoubleViewModel spOldObject = m_Y;
                if (spOldObject != value)
                {
                    m_Y = value;
                    RaisePropertyChanged("Y");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableDoubleViewModel Z
        {
            get
            {
                EditableDoubleViewModel spObject = m_Z;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(viewModel => Z = viewModel));
                }
                EditableDoubleViewModel spOldObject = m_Z;
                if (spOldObject != value)
                {
                    m_Z = value;
                    RaisePropertyChanged("Z");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Length uses the same double editor type as the coordinates and is cleared by the same
        /// teardown pass over the destroyer list.
        /// </summary>
        public EditableDoubleViewModel Length
        {
            get
            {
                EditableDoubleViewModel spObject = m_Length;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(viewModel => Length = viewModel));
                }
                EditableDoubleViewModel spOldObject = m_Length;
                if (spOldObject != value)
                {
                    m_Length = value;
                    RaisePropertyChanged("Length");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Angle is handled like Length: each non-null assignment adds a double destroyer, and
        /// replacing the editor disposes the previous one.
        /// </summary>
        public EditableDoubleViewModel Angle
        {
            get
            {
                EditableDoubleViewModel spObject = m_Angle;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new Action<EditableDoubleViewModel>(viewModel => Angle = viewModel));
                }
                EditableDoubleViewModel spOldObject = m_Angle;
                if (spOldObject != value)
                {
                    m_Angle = value;
                    RaisePropertyChanged("Angle");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableBoolViewModel AutoPreview
        {
            get
            {
                EditableBoolViewModel spObject = m_AutoPreview;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new Action<EditableBoolViewModel>(viewModel => AutoPreview = viewModel));
                }
                EditableBoolViewModel spOldObject = m_AutoPreview;
                if (spOldObject != value)
                {
                    // The field is swapped before the notification, so listeners reading
                    // AutoPreview during the event already get the new editor, and the old one is
                    // disposed afterwards.
                    m_AutoPreview = value;
                    RaisePropertyChanged("AutoPreview");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                EditableBoolViewModel spObject = m_UseNewAttributeLevel;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    // Entries are appended in assignment order, and teardown walks the list in
                    // that order, so properties are cleared in the order they were first set.
                    RegisterBoolDestroyer(new Action<EditableBoolViewModel>(viewModel => UseNewAttributeLevel = viewModel));
                }
                EditableBoolViewModel spOldObject = m_UseNewAttributeLevel;
                if (spOldObject != value)
                {
                    m_UseNewAttributeLevel = value;
                    RaisePropertyChanged("UseNewAttributeLevel");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                EditableBoolViewModel spObject = m_UseNewAttributeColor;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new Action<EditableBoolViewModel>(viewModel => UseNewAttributeColor = viewModel));
                }
                EditableBoolViewModel spOldObject = m_UseNewAttributeColor;
                if (spOldObject != value)
                {
                    m_UseNewAttributeColor = value;
                    RaisePropertyChanged("UseNewAttributeColor");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// An int editor like Number, registered through RegisterIntDestroyer and cleared in the
        /// same list pass.
        /// </summary>
        public EditableIntViewModel Level
        {
            get
            {
                EditableIntViewModel spObject = m_Level;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntDestroyer(new Action<EditableIntViewModel>(viewModel => Level = viewModel));
                }
                EditableIntViewModel spOldObject = m_Level;
                if (spOldObject != value)
                {
                    m_Level = value;
                    RaisePropertyChanged("Level");
                    if (spOldObject != null)
                    {
                        spOldObject.Dispose();
                    }
                }
            }
        }

        public EditableBoolViewModel SeparateByLevel
        {
            get
            {
                EditableBoolViewModel spObject = m_SeparateByLevel;
                return spObject;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new Action<EditableBoolViewModel>(viewModel => SeparateByLevel = viewModel));
                }
                EditableBoolViewModel spOldObject = m_SeparateByLevel;
                if (spOldObject != value)
                {
                    m_SeparateByLevel = value;
                    RaisePropertyChanged("SeparateByLevel");
                    if (spOldObject != null)
                    {
                        // Disposal happens last, after the field and listeners have moved on, so
                        // an exception from Dispose leaves the property already pointing at the
                        // new value.
                        spOldObject.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Parses an enum member name and stores it through CreateResultBy, so both the native
        /// model and PropertyChanged follow. Parsing is case-sensitive: "Join" becomes
        /// ResultMethod.Join and is written as 2, while "join" or an unknown name throws
        /// ArgumentException and nothing is written. A numeric string such as "1" is also accepted
        /// by Enum.Parse and gives Move.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
        }

        /// <summary>
        /// "AcrossAllCopies" parses to TranslateDistanceMethod.AcrossAllCopies and reaches the
        /// native model as 1; a failed parse throws before ApplyDistanceBy is touched.
        /// </summary>
        private void OnSetApplyDistanceByCommand(string value)
        {
            ApplyDistanceBy = (TranslateDistanceMethod)Enum.Parse(typeof(TranslateDistanceMethod), value);
        }

        /// <summary>
        /// "BothSides" parses to TranslateDirection.BothSides and is stored natively as 2;
        /// "DefinedSide" stores 0.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            Direction = (TranslateDirection)Enum.Parse(typeof(TranslateDirection), value);
        }

        /// <summary>
        /// No managed copy is kept: each get dereferences RawNativeModel and casts the native int,
        /// so the next read reflects any change made on the native side. The cast does no range
        /// check, so a native 5 comes back as an undefined ResultMethod value.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                return (ResultMethod)RawNativeModel->CreateResultBy;
            }
            set
            {
                // Writes the integer first and then notifies on every set, including a set that
                // stores the value already there.
                RawNativeModel->CreateResultBy = (int)value;
                RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Same native round trip as CreateResultBy: BetweenEachCopy is written as 0 and
        /// AcrossAllCopies as 1.
        /// </summary>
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

        /// <summary>
        /// Backed by the native Direction integer: DefinedSide is 0, OppositeSide 1 and BothSides
        /// 2, and the setter notifies unconditionally.
        /// </summary>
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
    }
}
