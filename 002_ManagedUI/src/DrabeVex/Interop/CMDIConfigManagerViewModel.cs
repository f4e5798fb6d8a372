/*
 * Exposes a native settings model to WPF bindings as notifying properties, commands and editable
 * value models. DialogCommandsViewModelBase adds four dialog-level commands.
 * XformOffsetChainsManagerViewModel adds four enum-typed properties that read and write integer
 * fields directly through the RawNativeModel pointer, plus tool commands and bool, int and double
 * value models. Every command and value-model property uses the same setter sequence: pass a
 * write-back callback to the base, compare references, store the new field, raise PropertyChanged,
 * then dispose the replaced instance. The string-taking OnSet handlers parse text into the
 * matching enum and assign it through the enum properties, so the native write and the change
 * notification happen together.
 */
using ManagedUI.Interop;
using ManagedUI.Shared;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DrabeVex.Interop
{
    /// <summary>
    /// Holds the OK, Apply, Cancel and Help commands. Their setters are private, so only code
    /// inside this class can assign them. That includes the lambdas it passes to
    /// RegisterCommandDestroyer, which let base-class code write a value back through the setter.
    /// </summary>
    public class DialogCommandsViewModelBase : XformOffsetChainsViewModelBase, IDisposable
    {
        #region Commands
        /// <summary>
        /// Backing field for OKCommand. It is written only inside the setter below, so replacing
        /// the command also disposes the old one.
        /// </summary>
        private ICommand m_OKCommand;

        /// <summary>
        /// DisplayName gives the label that property inspectors show, and Browsable(false) hides
        /// the command from PropertyGrid-style listings. All four dialog commands carry both
        /// attributes; the tool commands in the derived class carry only DisplayName.
        /// </summary>
        [DisplayName("OK")]
        [Browsable(false)]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {
                // A non-null value first gives RegisterCommandDestroyer a lambda that assigns its
                // argument back through this same setter. A null value skips that step, but it
                // still replaces the field and disposes the old command.
                if (value != null)
                {
                    // Registration runs before the reference comparison below, so it happens on
                    // each non-null assignment, including one that passes the instance already
                    // held.
                    RegisterCommandDestroyer(command => OKCommand = command);
                }

                ICommand old = m_OKCommand;
                // Assigning the instance already held does nothing further: no notification, and
                // no Dispose of a command that is still in use.
                if (!ReferenceEquals(old, value))
                {
                    m_OKCommand = value;
                    // Raised after the field changes and before the old command is disposed. A
                    // binding that re-reads OKCommand during the notification therefore receives
                    // the new instance.
                    RaisePropertyChanged(nameof(OKCommand));

                    // Only a replaced command that implements IDisposable is disposed; a plain
                    // ICommand is simply dropped. Example: assigning null while a disposable
                    // command is held disposes it and leaves OKCommand null.
                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_ApplyCommand;

        /// <summary>
        /// Apply repeats the OKCommand setter step for step: register a callback for non-null
        /// values, compare references, store, notify, then dispose the old command.
        /// </summary>
        [DisplayName("Apply")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }

                ICommand old = m_ApplyCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_ApplyCommand = value;
                    RaisePropertyChanged(nameof(ApplyCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_CancelCommand;

        /// <summary>
        /// Cancel follows the same setter sequence and attributes as OK and Apply.
        /// </summary>
        [DisplayName("Cancel")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }

                ICommand old = m_CancelCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged(nameof(CancelCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_HelpCommand;

        /// <summary>
        /// Help is the last of the four dialog commands and uses the identical setter sequence.
        /// </summary>
        [DisplayName("Help")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }

                ICommand old = m_HelpCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged(nameof(HelpCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }
        #endregion
    }

    //=========================================================================

    public partial class XformOffsetChainsManagerViewModel : DialogCommandsViewModelBase
    {
        /// <summary>
        /// Set to true only on the managed path of Dispose(bool). The finalizer path leaves it
        /// untouched.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// No managed copy of this value exists. The getter reads an int field of the native model
        /// and casts it to ResultMethod, so it reflects whatever native code last stored.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                // The cast never checks the value. A native field holding 7, which has no member,
                // comes back as (ResultMethod)7 without an exception.
                return (ResultMethod)this.RawNativeModel->CreateResultBy;
            }
            set
            {
                // The native field is written before PropertyChanged is raised, so listeners that
                // read CreateResultBy see the new value. The event fires on every set, even when
                // the stored number is unchanged.
                this.RawNativeModel->CreateResultBy = (int)value;
                this.RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Pass-through to the native CalculateDepthBy int field, with the same write-then-notify
        /// order as CreateResultBy.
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
        /// Pass-through to the native Direction int field. Unknown numbers cast to unnamed
        /// TranslateDirection values rather than failing.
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
        /// Pass-through to the native CornersToFillet int field, using the same cast-and-notify
        /// sequence as the other three enum properties.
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

        #region enumerations
        /// <summary>
        /// Member values are the integers stored in the native field and do not follow declaration
        /// order. Move is 0 and Copy is 1, so a field holding 0 reads back as Move, and Slot is
        /// stored as 3.
        /// </summary>
        public enum ResultMethod
        {
            Copy = 1,
            Move = 0,
            Join = 2,
            Slot = 3
        }

        /// <summary>
        /// Absolute is 0 and Incremental is 1, again the reverse of declaration order.
        /// </summary>
        public enum DepthMethod
        {
            Incremental = 1,
            Absolute = 0
        }

        /// <summary>
        /// Numbered 0 to 2 in declaration order; BothSides is stored natively as 2.
        /// </summary>
        public enum TranslateDirection
        {
            DefinedSide = 0,
            OppositeSide = 1,
            BothSides = 2
        }

        /// <summary>
        /// Sharp maps to 0 and All maps to 1 in the native CornersToFillet field.
        /// </summary>
        public enum FilletCornerStyle
        {
            Sharp = 0,
            All = 1
        }
        #endregion

        #region Commands
        private ICommand m_SetCreateResultByCommand;

        /// <summary>
        /// The tool commands from here on use the dialog-command setter sequence but carry only
        /// DisplayName. Browsable defaults to true, so unlike OK, Apply, Cancel and Help they stay
        /// visible to property inspectors.
        /// </summary>
        [DisplayName("SetCreateResultBy")]
        public ICommand SetCreateResultByCommand
        {
            get
            {
                return m_SetCreateResultByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetCreateResultByCommand = command);
                }

                ICommand old = m_SetCreateResultByCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SetCreateResultByCommand = value;
                    RaisePropertyChanged(nameof(SetCreateResultByCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_ReselectCommand;

        /// <summary>
        /// Same register, compare, notify and dispose sequence as SetCreateResultByCommand.
        /// </summary>
        [DisplayName("Reselect")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectCommand = command);
                }

                ICommand old = m_ReselectCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_ReselectCommand = value;
                    RaisePropertyChanged(nameof(ReselectCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SetCalculateDepthByCommand;

        /// <summary>
        /// A null assignment skips registration but still disposes any disposable command held
        /// before.
        /// </summary>
        [DisplayName("SetCalculateDepthBy")]
        public ICommand SetCalculateDepthByCommand
        {
            get
            {
                return m_SetCalculateDepthByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetCalculateDepthByCommand = command);
                }

                ICommand old = m_SetCalculateDepthByCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SetCalculateDepthByCommand = value;
                    RaisePropertyChanged(nameof(SetCalculateDepthByCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SetDirectionCommand;

        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetDirectionCommand = command);
                }

                ICommand old = m_SetDirectionCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged(nameof(SetDirectionCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SetCornersToFilletCommand;

        [DisplayName("SetCornersToFillet")]
        public ICommand SetCornersToFilletCommand
        {
            get
            {
                return m_SetCornersToFilletCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetCornersToFilletCommand = command);
                }

                ICommand old = m_SetCornersToFilletCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SetCornersToFilletCommand = value;
                    RaisePropertyChanged(nameof(SetCornersToFilletCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SelectPositionCommand;

        /// <summary>
        /// Replacing SelectPositionCommand disposes the previous command only after PropertyChanged
        /// has announced the new one.
        /// </summary>
        [DisplayName("SelectPosition")]
        public ICommand SelectPositionCommand
        {
            get
            {
                return m_SelectPositionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectPositionCommand = command);
                }

                ICommand old = m_SelectPositionCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SelectPositionCommand = value;
                    RaisePropertyChanged(nameof(SelectPositionCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_PreviewCommand;

        /// <summary>
        /// Setting PreviewCommand to the instance it already holds raises no notification and
        /// disposes nothing.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }

                ICommand old = m_PreviewCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_PreviewCommand = value;
                    RaisePropertyChanged(nameof(PreviewCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_FitCommand;

        [DisplayName("Fit")]
        public ICommand FitCommand
        {
            get
            {
                return m_FitCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => FitCommand = command);
                }

                ICommand old = m_FitCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_FitCommand = value;
                    RaisePropertyChanged(nameof(FitCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SelectColorCommand;

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectColorCommand = command);
                }

                ICommand old = m_SelectColorCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SelectColorCommand = value;
                    RaisePropertyChanged(nameof(SelectColorCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private ICommand m_SelectLevelCommand;

        /// <summary>
        /// SelectLevelCommand uses the same setter sequence as the other tool commands.
        /// </summary>
        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectLevelCommand = command);
                }

                ICommand old = m_SelectLevelCommand;
                if (!ReferenceEquals(old, value))
                {
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged(nameof(SelectLevelCommand));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// The editable values below follow the command pattern, but register through the typed
        /// helpers RegisterBoolPropertyDestroyer, RegisterIntPropertyDestroyer or
        /// RegisterDoublePropertyDestroyer, which match the bool, int or double value model.
        /// </summary>
        private EditableBoolViewModel m_EnableSlot;

        /// <summary>
        /// Bool value model. Setting the same instance again keeps it alive and raises nothing.
        /// Replacing it notifies first and then disposes the previous model if it is disposable.
        /// </summary>
        public EditableBoolViewModel EnableSlot
        {
            get
            {
                return m_EnableSlot;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => EnableSlot = model);
                }

                EditableBoolViewModel old = m_EnableSlot;
                if (!ReferenceEquals(old, value))
                {
                    m_EnableSlot = value;
                    RaisePropertyChanged(nameof(EnableSlot));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableIntViewModel m_Number;

        /// <summary>
        /// Int value model. Assigning null releases the current model through Dispose and leaves
        /// the property null without registering a callback.
        /// </summary>
        public EditableIntViewModel Number
        {
            get
            {
                return m_Number;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(model => Number = model);
                }

                EditableIntViewModel old = m_Number;
                if (!ReferenceEquals(old, value))
                {
                    m_Number = value;
                    RaisePropertyChanged(nameof(Number));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableDoubleViewModel m_Distance;

        public EditableDoubleViewModel Distance
        {
            get
            {
                return m_Distance;
            }
            private set
            {
                if (value != null)
                {
                    // Double-valued models register through RegisterDoublePropertyDestroyer; Depth,
                    // Angle, Tolerance and MaximumDepth below do the same.
                    RegisterDoublePropertyDestroyer(model => Distance = model);
                }

                EditableDoubleViewModel old = m_Distance;
                if (!ReferenceEquals(old, value))
                {
                    m_Distance = value;
                    RaisePropertyChanged(nameof(Distance));

                    // The previous Distance model is disposed after listeners have been told about
                    // the new one, so nothing reading the property during the event gets the
                    // disposed instance.
                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableDoubleViewModel m_Depth;

        public EditableDoubleViewModel Depth
        {
            get
            {
                return m_Depth;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => Depth = model);
                }

                EditableDoubleViewModel old = m_Depth;
                if (!ReferenceEquals(old, value))
                {
                    m_Depth = value;
                    RaisePropertyChanged(nameof(Depth));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableDoubleViewModel m_Angle;

        public EditableDoubleViewModel Angle
        {
            get
            {
                return m_Angle;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => Angle = model);
                }

                EditableDoubleViewModel old = m_Angle;
                if (!ReferenceEquals(old, value))
                {
                    m_Angle = value;
                    RaisePropertyChanged(nameof(Angle));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_FilletCorners;

        /// <summary>
        /// FilletCorners is a bool model separate from the enum-typed CornersToFillet, which lives
        /// in the native int field. The two are independent properties with separate change
        /// notifications.
        /// </summary>
        public EditableBoolViewModel FilletCorners
        {
            get
            {
                return m_FilletCorners;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => FilletCorners = model);
                }

                EditableBoolViewModel old = m_FilletCorners;
                if (!ReferenceEquals(old, value))
                {
                    m_FilletCorners = value;
                    RaisePropertyChanged(nameof(FilletCorners));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_InfiniteLookAhead;

        public EditableBoolViewModel InfiniteLookAhead
        {
            get
            {
                return m_InfiniteLookAhead;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => InfiniteLookAhead = model);
                }

                EditableBoolViewModel old = m_InfiniteLookAhead;
                if (!ReferenceEquals(old, value))
                {
                    m_InfiniteLookAhead = value;
                    RaisePropertyChanged(nameof(InfiniteLookAhead));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableDoubleViewModel m_Tolerance;

        public EditableDoubleViewModel Tolerance
        {
            get
            {
                return m_Tolerance;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => Tolerance = model);
                }

                EditableDoubleViewModel old = m_Tolerance;
                if (!ReferenceEquals(old, value))
                {
                    m_Tolerance = value;
                    RaisePropertyChanged(nameof(Tolerance));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableDoubleViewModel m_MaximumDepth;

        public EditableDoubleViewModel MaximumDepth
        {
            get
            {
                return m_MaximumDepth;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => MaximumDepth = model);
                }

                EditableDoubleViewModel old = m_MaximumDepth;
                if (!ReferenceEquals(old, value))
                {
                    m_MaximumDepth = value;
                    RaisePropertyChanged(nameof(MaximumDepth));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_AutoPreview;

        public EditableBoolViewModel AutoPreview
        {
            get
            {
                return m_AutoPreview;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => AutoPreview = model);
                }

                EditableBoolViewModel old = m_AutoPreview;
                if (!ReferenceEquals(old, value))
                {
                    m_AutoPreview = value;
                    RaisePropertyChanged(nameof(AutoPreview));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_UseNewAttributeLevel;

        public EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => UseNewAttributeLevel = model);
                }

                EditableBoolViewModel old = m_UseNewAttributeLevel;
                if (!ReferenceEquals(old, value))
                {
                    m_UseNewAttributeLevel = value;
                    RaisePropertyChanged(nameof(UseNewAttributeLevel));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_UseNewAttributeColor;

        public EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => UseNewAttributeColor = model);
                }

                EditableBoolViewModel old = m_UseNewAttributeColor;
                if (!ReferenceEquals(old, value))
                {
                    m_UseNewAttributeColor = value;
                    RaisePropertyChanged(nameof(UseNewAttributeColor));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableIntViewModel m_Level;

        /// <summary>
        /// Int value model for Level, registered through RegisterIntPropertyDestroyer like Number.
        /// </summary>
        public EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(model => Level = model);
                }

                EditableIntViewModel old = m_Level;
                if (!ReferenceEquals(old, value))
                {
                    m_Level = value;
                    RaisePropertyChanged(nameof(Level));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }

        //-----------------------------------------------------------------------

        private EditableBoolViewModel m_SeparateByLevel;

        /// <summary>
        /// SeparateByLevel is the last value model. Its setter keeps the same order: register,
        /// compare, store, notify, dispose old.
        /// </summary>
        public EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => SeparateByLevel = model);
                }

                EditableBoolViewModel old = m_SeparateByLevel;
                if (!ReferenceEquals(old, value))
                {
                    m_SeparateByLevel = value;
                    RaisePropertyChanged(nameof(SeparateByLevel));

                    if (old is IDisposable disp)
                    {
                        disp.Dispose();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Managed disposal records m_IsDisposed before forwarding. Both paths end in base.Dispose
        /// with the same disposing flag they received.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag flips only once. A second Dispose(true) finds it already true but still
                // forwards to the base.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
                base.Dispose(disposing: true);
            }
            else
            {
                // The finalizer path touches no managed state here and only forwards to the base.
                base.Dispose(disposing: false);
            }
        }

        /// <summary>
        /// Parses the argument as a ResultMethod name or number and assigns it through
        /// CreateResultBy, which writes the native field and raises PropertyChanged. This
        /// Enum.Parse overload is case-sensitive: "Join" stores 2, "join" throws ArgumentException,
        /// and null throws ArgumentNullException.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            // A numeric string is accepted as well. "3" becomes Slot, and "9" parses without error
            // and is stored as 9.
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            // Keeps this instance reachable until the native write through RawNativeModel has
            // finished, so the object cannot be collected or finalized in the middle of the call.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "Incremental" stores 1 and "Absolute" stores 0 in the native CalculateDepthBy field. Any
        /// other non-numeric text throws before anything is written.
        /// </summary>
        private void OnSetCalculateDepthByCommand(string value)
        {
            CalculateDepthBy = (DepthMethod)Enum.Parse(typeof(DepthMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "OppositeSide" stores 1 and "BothSides" stores 2. The setter runs only if parsing
        /// succeeds.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            Direction = (TranslateDirection)Enum.Parse(typeof(TranslateDirection), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "All" stores 1 and "Sharp" stores 0 in CornersToFillet. KeepAlive again covers the
        /// native write.
        /// </summary>
        private void OnSetCornersToFilletCommand(string value)
        {
            CornersToFillet = (FilletCornerStyle)Enum.Parse(typeof(FilletCornerStyle), value);
            GC.KeepAlive(this);
        }
    }
}
