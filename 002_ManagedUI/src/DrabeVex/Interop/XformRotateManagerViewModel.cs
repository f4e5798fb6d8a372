/*
 * Holds the settings and commands of an array transform view model: command properties, four
 * enum-valued settings and editable int, double and bool sub-models, each announcing changes
 * through the base's RaisePropertyChanged. Every command and editable-model setter follows one
 * pattern: a non-null value first registers a callback with the base that reassigns the same
 * property, then, if the reference differs, the field is swapped, PropertyChanged is raised and
 * the replaced object is disposed. Assigning null through such a callback therefore clears the
 * field and disposes what it held. Four private string handlers parse a member name into an enum
 * value and assign the matching enum property. Dispose flags this instance and always passes on to
 * the base's Dispose.
 */
namespace DrabeVex.Interop
{
    using global::DrabeVex.Interop;
    using ManagedUI.Interop;
    using System;
    using global::System.ComponentModel;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;

    public partial class XformRotateManagerViewModel
    {
        /// <summary>
        /// Set on the disposing path of Dispose; private to this class and separate from any flag
        /// the base keeps.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields of the command properties; their setters swap them by reference and
        /// dispose a replaced command only when it implements IDisposable.
        /// </summary>
        private ICommand m_SetCreateResultByCommand;
        private ICommand m_ReselectSelectionCommand;
        private ICommand m_ReselectRotationCenterPointCommand;
        private ICommand m_SetApplyDistanceByCommand;
        private ICommand m_SetOrientationCommand;
        private ICommand m_SetDirectionCommand;
        private ICommand m_RemoveCommand;
        private ICommand m_ResetCommand;
        private ICommand m_PreviewCommand;
        private ICommand m_FitCommand;
        private ICommand m_SelectColorCommand;
        private ICommand m_SelectLevelCommand;
        /// <summary>
        /// Backing fields of the editable sub-models; a replaced non-null model is disposed by its
        /// setter, so once assigned each instance is owned by this view model until it is replaced
        /// or cleared.
        /// </summary>
        private EditableIntViewModel m_Number;
        private EditableDoubleViewModel m_Angle;
        private EditableBoolViewModel m_EnableApplyDistanceBy;
        private EditableBoolViewModel m_EnableReset;
        private EditableBoolViewModel m_Translate;
        private EditableBoolViewModel m_AutoPreview;
        private EditableBoolViewModel m_UseNewAttributeLevel;
        private EditableBoolViewModel m_UseNewAttributeColor;
        private EditableIntViewModel m_Level;
        private EditableBoolViewModel m_SeparateByLevel;
        /// <summary>
        /// The enum settings start at their zero value, the first declared member: Copy,
        /// BetweenEachCopy, Rotate and Defined, until a setter or string handler assigns them.
        /// </summary>
        private ResultMethod m_CreateResultBy;
        private TranslateDistanceMethod m_ApplyDistanceBy;
        private InstancesOrientation m_Orientation;
        private TranslateDirection m_Direction;

        /// <summary>
        /// On the disposing path only the local flag is set before the base runs; the base call
        /// sits in finally, so it is reached with the same disposing value even if the local step
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The non-disposing path has no local work; the empty try keeps the shape of the
                // other branch, and base.Dispose(false) still runs.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        [DisplayName("SetCreateResultBy")]
        public ICommand SetCreateResultByCommand {
            get {
                return this.m_SetCreateResultByCommand;
            }
            private set {
                // A non-null value registers a callback with the base that assigns its argument
                // back to this property; when that callback is invoked with null, this setter runs
                // again with null, which clears the field and disposes the held command.
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SetCreateResultByCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SetCreateResultByCommand;
                // Reference comparison: reassigning the command already held only repeats the
                // registration above, with no notification and no dispose.
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SetCreateResultByCommand = value;
                    // PropertyChanged is raised before the old command is disposed, so synchronous
                    // handlers see the new command before the old one is torn down.
                    base.RaisePropertyChanged("SetCreateResultByCommand");
                    // Commands need not be disposable: a previous value that is null or does not
                    // implement IDisposable is simply dropped.
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter finishes, so it cannot be
                // collected or finalized in the middle of the swap.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Turns a string parameter into a ResultMethod by member name, e.g. "Join" gives
        /// ResultMethod.Join; a numeric string is read as the underlying value, so "1" gives Move.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            // Enum.Parse is case-sensitive in this overload: "join" throws ArgumentException and
            // null throws ArgumentNullException; ResultMethod.Copy.GetType() is just
            // typeof(ResultMethod). Assigning CreateResultBy then raises its PropertyChanged.
            CreateResultBy = (ResultMethod)Enum.Parse(ResultMethod.Copy.GetType(), value);
            // Holds this instance alive until the assignment and its notification are complete.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same registration, reference check and notify-then-dispose sequence as
        /// SetCreateResultByCommand; only the field and the announced name differ.
        /// </summary>
        [DisplayName("ReselectSelection")]
        public ICommand ReselectSelectionCommand {
            get {
                return this.m_ReselectSelectionCommand;
            }
            private set {
                if (value != null)
                {
                    // The callback captures this instance, so invoking it later with null clears
                    // ReselectSelectionCommand on this same view model.
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectSelectionCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_ReselectSelectionCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_ReselectSelectionCommand = value;
                    base.RaisePropertyChanged("ReselectSelectionCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The string passed to RaisePropertyChanged must equal the property name,
        /// ReselectRotationCenterPointCommand, or bound views will not refresh.
        /// </summary>
        [DisplayName("ReselectRotationCenterPoint")]
        public ICommand ReselectRotationCenterPointCommand {
            get {
                return this.m_ReselectRotationCenterPointCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectRotationCenterPointCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_ReselectRotationCenterPointCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_ReselectRotationCenterPointCommand = value;
                    base.RaisePropertyChanged("ReselectRotationCenterPointCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }



        [DisplayName("SetApplyDistanceBy")]
        public ICommand SetApplyDistanceByCommand {
            get {
                return this.m_SetApplyDistanceByCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SetApplyDistanceByCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SetApplyDistanceByCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SetApplyDistanceByCommand = value;
                    base.RaisePropertyChanged("SetApplyDistanceByCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parses a TranslateDistanceMethod name, e.g. "AcrossAllCopies" gives AcrossAllCopies and
        /// "0" gives BetweenEachCopy; an unknown or differently cased name throws before
        /// ApplyDistanceBy is touched.
        /// </summary>
        private void OnSetApplyDistanceByCommand(string value)
        {
            // The assignment goes through the ApplyDistanceBy setter, so a PropertyChanged named
            // ApplyDistanceBy follows each successful parse.
            ApplyDistanceBy = (TranslateDistanceMethod)Enum.Parse(TranslateDistanceMethod.BetweenEachCopy.GetType(), value);
            GC.KeepAlive(this);
        }



        [DisplayName("SetOrientation")]
        public ICommand SetOrientationCommand {
            get {
                return this.m_SetOrientationCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SetOrientationCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SetOrientationCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SetOrientationCommand = value;
                    base.RaisePropertyChanged("SetOrientationCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parses an InstancesOrientation name, e.g. "Translate" gives
        /// InstancesOrientation.Translate, then assigns Orientation, which raises PropertyChanged
        /// for "Orientation".
        /// </summary>
        private void OnSetOrientationCommand(string value)
        {
            // Numeric strings map by underlying value: "0" is Rotate and "1" is Translate.
            Orientation = (InstancesOrientation)Enum.Parse(InstancesOrientation.Rotate.GetType(), value);
            GC.KeepAlive(this);
        }

        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand {
            get {
                return this.m_SetDirectionCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SetDirectionCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SetDirectionCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SetDirectionCommand = value;
                    base.RaisePropertyChanged("SetDirectionCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parses a TranslateDirection name, e.g. "Both" gives TranslateDirection.Both and
        /// "Opposite" gives Opposite; null or an unknown name throws and Direction keeps its old
        /// value.
        /// </summary>
        private void OnSetDirectionCommand(string value)
        {
            // Numeric strings map by declaration order here: "0" is Defined, "1" is Opposite and
            // "2" is Both.
            Direction = (TranslateDirection)Enum.Parse(TranslateDirection.Defined.GetType(), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This copy's base holds no rotate manager, so the settings its handlers assign are kept
        /// here.
        /// </summary>
        public ResultMethod CreateResultBy {
            get {
                return this.m_CreateResultBy;
            }
            set {
                // Stores and raises PropertyChanged on every assignment, even of the same value,
                // unlike the command setters, which compare first; nothing is disposed because the
                // value is an enum.
                this.m_CreateResultBy = value;
                base.RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Same unconditional store-and-notify as CreateResultBy; the default is BetweenEachCopy.
        /// </summary>
        public TranslateDistanceMethod ApplyDistanceBy {
            get {
                return this.m_ApplyDistanceBy;
            }
            set {
                this.m_ApplyDistanceBy = value;
                base.RaisePropertyChanged("ApplyDistanceBy");
            }
        }

        /// <summary>
        /// Unconditional store-and-notify; a repeated value still raises PropertyChanged for
        /// "Orientation".
        /// </summary>
        public InstancesOrientation Orientation {
            get {
                return this.m_Orientation;
            }
            set {
                this.m_Orientation = value;
                base.RaisePropertyChanged("Orientation");
            }
        }

        /// <summary>
        /// Unconditional store-and-notify; starts as Defined until assigned.
        /// </summary>
        public TranslateDirection Direction {
            get {
                return this.m_Direction;
            }
            set {
                this.m_Direction = value;
                base.RaisePropertyChanged("Direction");
            }
        }

        /// <summary>
        /// The Remove, Reset, Preview, Fit, SelectColor and SelectLevel commands below share the
        /// setter pattern exactly; only the backing field and the announced name change.
        /// </summary>
        [DisplayName("Remove")]
        public ICommand RemoveCommand {
            get {
                return this.m_RemoveCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_RemoveCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_RemoveCommand = value;
                    base.RaisePropertyChanged("RemoveCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Assigning null here from inside the class has the same effect as the registered
        /// callback: the field is cleared, PropertyChanged is raised and the old command is
        /// disposed if it is disposable.
        /// </summary>
        [DisplayName("Reset")]
        public ICommand ResetCommand {
            get {
                return this.m_ResetCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.ResetCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_ResetCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_ResetCommand = value;
                    base.RaisePropertyChanged("ResetCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Setting PreviewCommand to a new instance raises PropertyChanged for "PreviewCommand"
        /// before the previous command is disposed.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand {
            get {
                return this.m_PreviewCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.PreviewCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_PreviewCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_PreviewCommand = value;
                    base.RaisePropertyChanged("PreviewCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The DisplayName here is "Fit", the property name minus Command, as for every command
        /// property in this class.
        /// </summary>
        [DisplayName("Fit")]
        public ICommand FitCommand {
            get {
                return this.m_FitCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.FitCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_FitCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_FitCommand = value;
                    base.RaisePropertyChanged("FitCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand {
            get {
                return this.m_SelectColorCommand;
            }
            private set {
                if (value != null)
                {
                    // Captured callback for SelectColorCommand; invoked with null, it clears this
                    // property only.
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SelectColorCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SelectColorCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SelectColorCommand = value;
                    base.RaisePropertyChanged("SelectColorCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand {
            get {
                return this.m_SelectLevelCommand;
            }
            private set {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new Action<ICommand>(command => this.SelectLevelCommand = command));
                }
                IDisposable disposable;
                ICommand current = this.m_SelectLevelCommand;
                if (current != value)
                {
                    ICommand previous = current;
                    this.m_SelectLevelCommand = value;
                    base.RaisePropertyChanged("SelectLevelCommand");
                    disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Last command setter; like the rest, it keeps this instance reachable to the end.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Editable sub-model setters follow the command pattern with two differences: registration
        /// uses the type-specific base method, and the replaced model is disposed directly, since
        /// the editable types expose Dispose.
        /// </summary>
        public EditableIntViewModel Number {
            get {
                return this.m_Number;
            }
            private set {
                if (value != null)
                {
                    // Registered as an int-property callback; calling it with null clears Number
                    // and disposes the held model.
                    base.RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(property => this.Number = property));
                }
                EditableIntViewModel previous;
                EditableIntViewModel current = this.m_Number;
                // Reference check: assigning the model already held raises nothing and disposes
                // nothing.
                if (current != value)
                {
                    previous = current;
                    this.m_Number = value;
                    base.RaisePropertyChanged("Number");
                    if (previous != null)
                    {
                       // Disposed after the notification, so handlers already see the new model
                       // when the old one goes away.
                       previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same pattern for the double-valued Angle, registered through the double-specific base
        /// method.
        /// </summary>
        public EditableDoubleViewModel Angle {
            get {
                return this.m_Angle;
            }
            private set {
                if (value != null)
                {
                    base.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(property => this.Angle = property));
                }
                EditableDoubleViewModel previous;
                EditableDoubleViewModel current = this.m_Angle;
                if (current != value)
                {
                    previous = current;
                    this.m_Angle = value;
                    base.RaisePropertyChanged("Angle");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Bool sub-models from here on register through the bool-specific method;
        /// EnableApplyDistanceBy is the first of them.
        /// </summary>
        public EditableBoolViewModel EnableApplyDistanceBy {
            get {
                return this.m_EnableApplyDistanceBy;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.EnableApplyDistanceBy = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_EnableApplyDistanceBy;
                if (current != value)
                {
                    previous = current;
                    this.m_EnableApplyDistanceBy = value;
                    base.RaisePropertyChanged("EnableApplyDistanceBy");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same bool pattern; a null previous value, as on the first assignment, skips disposal.
        /// </summary>
        public EditableBoolViewModel EnableReset {
            get {
                return this.m_EnableReset;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.EnableReset = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_EnableReset;
                if (current != value)
                {
                    previous = current;
                    this.m_EnableReset = value;
                    base.RaisePropertyChanged("EnableReset");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Translate is a bool sub-model, a different type from the InstancesOrientation.Translate
        /// member.
        /// </summary>
        public EditableBoolViewModel Translate {
            get {
                return this.m_Translate;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.Translate = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_Translate;
                if (current != value)
                {
                    previous = current;
                    this.m_Translate = value;
                    base.RaisePropertyChanged("Translate");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// AutoPreview follows the bool pattern; replacing it disposes the previous
        /// EditableBoolViewModel.
        /// </summary>
        public EditableBoolViewModel AutoPreview {
            get {
                return this.m_AutoPreview;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.AutoPreview = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_AutoPreview;
                if (current != value)
                {
                    previous = current;
                    this.m_AutoPreview = value;
                    base.RaisePropertyChanged("AutoPreview");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// UseNewAttributeLevel and UseNewAttributeColor are separate sub-models, each owned and
        /// disposed independently.
        /// </summary>
        public EditableBoolViewModel UseNewAttributeLevel {
            get {
                return this.m_UseNewAttributeLevel;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.UseNewAttributeLevel = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_UseNewAttributeLevel;
                if (current != value)
                {
                    previous = current;
                    this.m_UseNewAttributeLevel = value;
                    base.RaisePropertyChanged("UseNewAttributeLevel");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        public EditableBoolViewModel UseNewAttributeColor {
            get {
                return this.m_UseNewAttributeColor;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.UseNewAttributeColor = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_UseNewAttributeColor;
                if (current != value)
                {
                    previous = current;
                    this.m_UseNewAttributeColor = value;
                    base.RaisePropertyChanged("UseNewAttributeColor");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Level is an int sub-model, registered with the int-specific method like Number.
        /// </summary>
        public EditableIntViewModel Level {
            get {
                return this.m_Level;
            }
            private set {
                if (value != null)
                {
                    base.RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(property => this.Level = property));
                }
                EditableIntViewModel previous;
                EditableIntViewModel current = this.m_Level;
                if (current != value)
                {
                    previous = current;
                    this.m_Level = value;
                    base.RaisePropertyChanged("Level");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// SeparateByLevel follows the bool pattern; its notification name must stay
        /// "SeparateByLevel" for bindings to update.
        /// </summary>
        public EditableBoolViewModel SeparateByLevel {
            get {
                return this.m_SeparateByLevel;
            }
            private set {
                if (value != null)
                {
                    base.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(property => this.SeparateByLevel = property));
                }
                EditableBoolViewModel previous;
                EditableBoolViewModel current = this.m_SeparateByLevel;
                if (current != value)
                {
                    previous = current;
                    this.m_SeparateByLevel = value;
                    base.RaisePropertyChanged("SeparateByLevel");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                // Holds this instance alive through the final swap and notification.
                GC.KeepAlive(this);
            }
        }
    }
}
