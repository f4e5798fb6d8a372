/*
 * Bridges a dialog's user interface to a native model. Commands and editor sub-view-models sit
 * behind private setters. Each setter registers a delegate that can reassign the property, then
 * stores the new value, raises PropertyChanged and disposes the value it replaced. The choice
 * properties hold no managed state: they read and write int fields through the RawNativeModel
 * pointer and cast them to the nested enums. String handlers parse a member name into an enum and
 * assign it through those properties, so a handler writes native memory first and then notifies.
 * Disposal sets a flag and always defers to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace DrabeVex.Interop
{
    public partial class XformDistributeManagerViewModel : DialogViewModel6
    {
        #region Nested Types

        /// <summary>
        /// The explicit numbers matter: CreateResultBy casts this enum to and from an int stored in
        /// the native model, so Copy is stored as 0 and Move as 1. Renumbering the members would
        /// change what the native side receives.
        /// </summary>
        public enum ResultMethod
        {
            Copy = 0,
            Move = 1
        }

        /// <summary>
        /// FitVectorPlacementBy stores these values as ints, with Contain as 0 and Center as 1. A
        /// stored int with no matching member, such as 2, reads back as an unnamed enum value
        /// rather than raising an error.
        /// </summary>
        public enum FitVectorPlacement
        {
            Contain = 0,
            Center = 1
        }

        /// <summary>
        /// Vector is 0 and Chain is 1. Because the numbers are explicit, the values stay the same
        /// if the members are reordered.
        /// </summary>
        public enum DistributionMethod
        {
            Vector = 0,
            Chain = 1
        }

        /// <summary>
        /// DistributeDistanceBy reads and writes this enum as an int, where 0 means Number and 1
        /// means Spacing.
        /// </summary>
        public enum DistributeDistanceMethod
        {
            Number = 0,
            Spacing = 1
        }

        /// <summary>
        /// DistributeUsing holds an editor of this type. It adds only a disposed flag to the base
        /// editor, and its Dispose override always reaches the base implementation.
        /// </summary>
        public class EditableDistributionMethodViewModel : DistributionMethodEditor
        {
            #region Nested Member

            /// <summary>
            /// Set only on the first call with disposing true. A call with disposing false leaves
            /// it untouched.
            /// </summary>
            private bool m_IsDisposed;

            #endregion

            #region Action

            /// <summary>
            /// The try/finally runs base.Dispose with the same argument even if the guarded block
            /// throws, so base cleanup is never skipped. A repeated call finds the flag already set
            /// and goes straight to the base.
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

            #endregion
        }

        /// <summary>
        /// Rotate is stored as 0 and Translate as 1.
        /// </summary>
        public enum ChainingMethod
        {
            Rotate = 0,
            Translate = 1
        }

        /// <summary>
        /// ChainByUsing holds an editor of this type. It disposes the same way as the distribution
        /// editor: it sets a flag on the first disposing call, and the base is always reached.
        /// </summary>
        public class EditableChainingMethodViewModel : ChainingMethodEditor
        {
            #region Nested Member

            private bool m_IsDisposed;

            #endregion

            #region Action

            /// <summary>
            /// A second call with disposing true skips the flag assignment, but the finally block
            /// still forwards the call to the base Dispose.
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

            #endregion
        }

        #region Nested Types - Alignment

        /// <summary>
        /// AlignmentBy stores these values as 0, 1 or 2.
        /// </summary>
        public enum AlignmentMethod
        {
            Endpoint1 = 0,
            Center = 1,
            Endpoint2 = 2
        }

        #endregion

        /// <summary>
        /// OrientBy writes these values into the native model as 0, 1 or 2.
        /// </summary>
        public enum OrientationMethod
        {
            Original = 0,
            AlignBox = 1,

            AlignGeometry = 2
        }

        #endregion

        #region Destroy CommandsHelper

        /// <summary>
        /// Marks the view-model disposed on the first call with disposing true, and always runs the
        /// base disposal through finally, even if the guarded block throws.
        /// HandleProcessCorruptedStateExceptions allows corrupted-state exceptions to reach this
        /// method under .NET Framework. The U1 marshaling attribute describes the flag as a
        /// one-byte boolean.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
        /// Starts false and becomes true on the first Dispose(true). Declaring it after the method
        /// does not affect its initialization.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion

        #region Command Actions

        /// <summary>
        /// Only this class can replace the command. DisplayName carries the bare name without the
        /// Command suffix, as metadata that can be read through reflection or TypeDescriptor.
        /// </summary>
        [DisplayName("SetCreateResultBy")]
        public ICommand SetCreateResultByCommand
        {
            get
            {
                return m_SetCreateResultByCommand;
            }
            // Every command property below uses this replacement order. A non-null value first
            // registers a delegate that assigns its argument back through this same setter. A
            // changed value is then stored and announced. Only after that is the old value
            // disposed, so listeners never read a disposed command from the property.
            private set
            {
                if (value != null)
                {
                    // Registration happens before the equality check, so it runs on every non-null
                    // assignment, including one that repeats the current command. If the
                    // registered delegate is invoked with null, this setter takes its null path:
                    // it registers nothing and disposes the current command.
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetCreateResultByCommand = command));
                }

                // This is a reference comparison. Assigning the current instance again skips both
                // the notification and the disposal, so the live command is not disposed while
                // still installed.
                if (m_SetCreateResultByCommand != value)
                {
                    var oldValue = m_SetCreateResultByCommand;
                    m_SetCreateResultByCommand = value;
                    RaisePropertyChanged("SetCreateResultByCommand");
                    // Only commands that implement IDisposable get cleanup. A plain ICommand is
                    // simply dropped.
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                // Keeps this instance reachable, and therefore unfinalized, until the setter has
                // finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backing field written only by the private setter, so every change passes through the
        /// notify-and-dispose sequence.
        /// </summary>
        private ICommand m_SetCreateResultByCommand;

        /// <summary>
        /// Has the same lifecycle as SetCreateResultByCommand. Its registered closure targets only
        /// this property, so resetting one command never affects another.
        /// </summary>
        [DisplayName("ReselectGeometry")]
        public ICommand ReselectGeometryCommand
        {
            get
            {
                return m_ReselectGeometryCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => ReselectGeometryCommand = command));
                }

                // If the field already holds the same reference, nothing is raised or disposed.
                if (m_ReselectGeometryCommand != value)
                {
                    var oldValue = m_ReselectGeometryCommand;
                    m_ReselectGeometryCommand = value;
                    RaisePropertyChanged("ReselectGeometryCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_ReselectGeometryCommand;

        /// <summary>
        /// A new instance reaches the view only through the private setter, which always raises a
        /// change notification when the reference differs.
        /// </summary>
        [DisplayName("SetFitVectorPlacementBy")]
        public ICommand SetFitVectorPlacementByCommand
        {
            get
            {
                return m_SetFitVectorPlacementByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetFitVectorPlacementByCommand = command));
                }

                if (m_SetFitVectorPlacementByCommand != value)
                {
                    var oldValue = m_SetFitVectorPlacementByCommand;
                    m_SetFitVectorPlacementByCommand = value;
                    RaisePropertyChanged("SetFitVectorPlacementByCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SetFitVectorPlacementByCommand;

        /// <summary>
        /// The old command is disposed only after PropertyChanged has announced its replacement.
        /// </summary>
        [DisplayName("ReselectFitVector")]
        public ICommand ReselectFitVectorCommand
        {
            get
            {
                return m_ReselectFitVectorCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => ReselectFitVectorCommand = command));
                }

                if (m_ReselectFitVectorCommand != value)
                {
                    var oldValue = m_ReselectFitVectorCommand;
                    m_ReselectFitVectorCommand = value;
                    RaisePropertyChanged("ReselectFitVectorCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_ReselectFitVectorCommand;

        /// <summary>
        /// Assigning null while the field is already null changes nothing and raises no event.
        /// </summary>
        [DisplayName("SetDistributeDistanceBy")]
        public ICommand SetDistributeDistanceByCommand
        {
            get
            {
                return m_SetDistributeDistanceByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetDistributeDistanceByCommand = command));
                }

                if (m_SetDistributeDistanceByCommand != value)
                {
                    var oldValue = m_SetDistributeDistanceByCommand;
                    m_SetDistributeDistanceByCommand = value;
                    RaisePropertyChanged("SetDistributeDistanceByCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SetDistributeDistanceByCommand;

        /// <summary>
        /// A null value skips registration but still goes through the change check, which is how
        /// the property is cleared and its old command disposed.
        /// </summary>
        [DisplayName("SetAlignmentBy")]
        public ICommand SetAlignmentByCommand
        {
            get
            {
                return m_SetAlignmentByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetAlignmentByCommand = command));
                }

                if (m_SetAlignmentByCommand != value)
                {
                    var oldValue = m_SetAlignmentByCommand;
                    m_SetAlignmentByCommand = value;
                    RaisePropertyChanged("SetAlignmentByCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SetAlignmentByCommand;

        /// <summary>
        /// Follows the same pattern as the command properties above; its registered closure assigns
        /// back through SelectPointCommand.
        /// </summary>
        [DisplayName("SelectPoint")]
        public ICommand SelectPointCommand
        {
            get
            {
                return m_SelectPointCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectPointCommand = command));
                }

                if (m_SelectPointCommand != value)
                {
                    var oldValue = m_SelectPointCommand;
                    m_SelectPointCommand = value;
                    RaisePropertyChanged("SelectPointCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectPointCommand;

        /// <summary>
        /// Assignments are ignored when the reference is unchanged, so setting the same command
        /// twice raises PropertyChanged only once.
        /// </summary>
        [DisplayName("SetOrientBy")]
        public ICommand SetOrientByCommand
        {
            get
            {
                return m_SetOrientByCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SetOrientByCommand = command));
                }

                if (m_SetOrientByCommand != value)
                {
                    var oldValue = m_SetOrientByCommand;
                    m_SetOrientByCommand = value;
                    RaisePropertyChanged("SetOrientByCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SetOrientByCommand;

        /// <summary>
        /// The old command is disposed only if it implements IDisposable.
        /// </summary>
        [DisplayName("ReselectAlignmentGeometry")]
        public ICommand ReselectAlignmentGeometryCommand
        {
            get
            {
                return m_ReselectAlignmentGeometryCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => ReselectAlignmentGeometryCommand = command));
                }

                if (m_ReselectAlignmentGeometryCommand != value)
                {
                    var oldValue = m_ReselectAlignmentGeometryCommand;
                    m_ReselectAlignmentGeometryCommand = value;
                    RaisePropertyChanged("ReselectAlignmentGeometryCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_ReselectAlignmentGeometryCommand;

        /// <summary>
        /// Notification and disposal happen in that order, matching the other command setters.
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
                    RegisterCommandDestroyer(new Action<ICommand>(command => PreviewCommand = command));
                }

                if (m_PreviewCommand != value)
                {
                    var oldValue = m_PreviewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_PreviewCommand;

        /// <summary>
        /// Registers its own closure on each non-null assignment, like the commands above.
        /// </summary>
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
                    RegisterCommandDestroyer(new Action<ICommand>(command => FitCommand = command));
                }

                if (m_FitCommand != value)
                {
                    var oldValue = m_FitCommand;
                    m_FitCommand = value;
                    RaisePropertyChanged("FitCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_FitCommand;

        /// <summary>
        /// Replacing the command disposes the previous one after the view has been told about the
        /// new one.
        /// </summary>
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
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectColorCommand = command));
                }

                if (m_SelectColorCommand != value)
                {
                    var oldValue = m_SelectColorCommand;
                    m_SelectColorCommand = value;
                    RaisePropertyChanged("SelectColorCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectColorCommand;
        /// <summary>
        /// The closure passed to RegisterCommandDestroyer writes back through SelectLevelCommand,
        /// so clearing it runs this setter's full change path.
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
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectLevelCommand = command));
                }

                if (m_SelectLevelCommand != value)
                {
                    var oldValue = m_SelectLevelCommand;
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged("SelectLevelCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectLevelCommand;
        /// <summary>
        /// Same private-setter lifecycle as the other commands.
        /// </summary>
        [DisplayName("SelectVector")]
        public ICommand SelectVectorCommand
        {
            get
            {
                return m_SelectVectorCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectVectorCommand = command));
                }

                if (m_SelectVectorCommand != value)
                {
                    var oldValue = m_SelectVectorCommand;
                    m_SelectVectorCommand = value;
                    RaisePropertyChanged("SelectVectorCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectVectorCommand;
        /// <summary>
        /// This is the last command property and follows the same register, compare, notify and
        /// dispose order.
        /// </summary>
        [DisplayName("SelectChain")]
        public ICommand SelectChainCommand
        {
            get
            {
                return m_SelectChainCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectChainCommand = command));
                }

                if (m_SelectChainCommand != value)
                {
                    var oldValue = m_SelectChainCommand;
                    m_SelectChainCommand = value;
                    RaisePropertyChanged("SelectChainCommand");
                    var d = oldValue as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }

                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectChainCommand;
        #endregion
        #region Public Properties

        /// <summary>
        /// Editor sub-view-models follow the command pattern but register through a typed method
        /// for each editor kind: distribution, chaining, double, bool and int. They dispose the old
        /// value directly, since the editor type itself exposes Dispose, with no IDisposable cast.
        /// </summary>
        public EditableDistributionMethodViewModel DistributeUsing
        {
            get { return m_DistributeUsing; }
            private set
            {
                if (value != null)
                {
                    // The delegate re-enters this setter, so clearing the editor through it also
                    // disposes the current one.
                    RegisterDistributionMethodDestroyer(new Action<EditableDistributionMethodViewModel>(editor => DistributeUsing = editor));
                }
                if (m_DistributeUsing != value)
                {
                    EditableDistributionMethodViewModel oldValue = m_DistributeUsing;
                    m_DistributeUsing = value;
                    RaisePropertyChanged("DistributeUsing");
                    if (oldValue != null)
                    {
                        // Disposal comes after the notification, so bound views have already
                        // switched to the new editor.
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableDistributionMethodViewModel m_DistributeUsing;

        /// <summary>
        /// Holds the chaining editor and registers through the chaining-specific method rather than
        /// a generic one.
        /// </summary>
        public EditableChainingMethodViewModel ChainByUsing
        {
            get { return m_ChainByUsing; }
            private set
            {
                if (value != null)
                {
                    RegisterChainingMethodDestroyer(new Action<EditableChainingMethodViewModel>(editor => ChainByUsing = editor));
                }
                if (m_ChainByUsing != value)
                {
                    EditableChainingMethodViewModel oldValue = m_ChainByUsing;
                    m_ChainByUsing = value;
                    RaisePropertyChanged("ChainByUsing");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableChainingMethodViewModel m_ChainByUsing;

        /// <summary>
        /// A double editor. Margin2, Spacing and Distance use the same double-property registration
        /// method, each with its own closure.
        /// </summary>
        public EditableDoubleViewModel Margin1
        {
            get { return m_Margin1; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(editor => Margin1 = editor));
                }
                if (m_Margin1 != value)
                {
                    EditableDoubleViewModel oldValue = m_Margin1;
                    m_Margin1 = value;
                    RaisePropertyChanged("Margin1");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableDoubleViewModel m_Margin1;

        /// <summary>
        /// Paired with Margin1; each margin editor is replaced and disposed independently of the
        /// other.
        /// </summary>
        public EditableDoubleViewModel Margin2
        {
            get { return m_Margin2; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(editor => Margin2 = editor));
                }
                if (m_Margin2 != value)
                {
                    EditableDoubleViewModel oldValue = m_Margin2;
                    m_Margin2 = value;
                    RaisePropertyChanged("Margin2");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableDoubleViewModel m_Margin2;

        /// <summary>
        /// A bool editor. It registers through the bool-property method, like VectorOffset,
        /// AutoPreview and the other toggles below.
        /// </summary>
        public EditableBoolViewModel AreMarginsLocked
        {
            get { return m_AreMarginsLocked; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => AreMarginsLocked = editor));
                }
                if (m_AreMarginsLocked != value)
                {
                    EditableBoolViewModel oldValue = m_AreMarginsLocked;
                    m_AreMarginsLocked = value;
                    RaisePropertyChanged("AreMarginsLocked");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_AreMarginsLocked;

        /// <summary>
        /// An integer editor. Number, MaximumNumber and Level share the int registration method.
        /// </summary>
        public EditableIntViewModel Number
        {
            get { return m_Number; }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(editor => Number = editor));
                }
                if (m_Number != value)
                {
                    EditableIntViewModel oldValue = m_Number;
                    m_Number = value;
                    RaisePropertyChanged("Number");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableIntViewModel m_Number;

        /// <summary>
        /// A double editor. Swapping it disposes the previous instance only after PropertyChanged
        /// for Spacing.
        /// </summary>
        public EditableDoubleViewModel Spacing
        {
            get { return m_Spacing; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(editor => Spacing = editor));
                }
                if (m_Spacing != value)
                {
                    EditableDoubleViewModel oldValue = m_Spacing;
                    m_Spacing = value;
                    RaisePropertyChanged("Spacing");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableDoubleViewModel m_Spacing;
        /// <summary>
        /// An integer editor, independent of Number: each has its own backing field and closure.
        /// </summary>
        public EditableIntViewModel MaximumNumber
        {
            get { return m_MaximumNumber; }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(editor => MaximumNumber = editor));
                }
                if (m_MaximumNumber != value)
                {
                    EditableIntViewModel oldValue = m_MaximumNumber;
                    m_MaximumNumber = value;
                    RaisePropertyChanged("MaximumNumber");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableIntViewModel m_MaximumNumber;

        #region Fit Placement

        /// <summary>
        /// A bool editor with the same swap-and-dispose behaviour as the other toggles.
        /// </summary>
        public EditableBoolViewModel VectorOffset
        {
            get { return m_VectorOffset; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => VectorOffset = editor));
                }
                if (m_VectorOffset != value)
                {
                    EditableBoolViewModel oldValue = m_VectorOffset;
                    m_VectorOffset = value;
                    RaisePropertyChanged("VectorOffset");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_VectorOffset;
        #endregion

        #region Alignment

        /// <summary>
        /// A double editor. Assigning the current instance again leaves it alive and raises
        /// nothing.
        /// </summary>
        public EditableDoubleViewModel Distance
        {
            get { return m_Distance; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(editor => Distance = editor));
                }
                if (m_Distance != value)
                {
                    EditableDoubleViewModel oldValue = m_Distance;
                    m_Distance = value;
                    RaisePropertyChanged("Distance");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableDoubleViewModel m_Distance;

        #endregion

        /// <summary>
        /// A bool editor. Its closure writes back through AutoPreview.
        /// </summary>
        public EditableBoolViewModel AutoPreview
        {
            get { return m_AutoPreview; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => AutoPreview = editor));
                }
                if (m_AutoPreview != value)
                {
                    EditableBoolViewModel oldValue = m_AutoPreview;
                    m_AutoPreview = value;
                    RaisePropertyChanged("AutoPreview");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_AutoPreview;
        /// <summary>
        /// A bool editor using the bool registration method.
        /// </summary>
        public EditableBoolViewModel UseNewAttributeLevel
        {
            get { return m_UseNewAttributeLevel; }
            private set
            {

                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => UseNewAttributeLevel = editor));
                }
                if (m_UseNewAttributeLevel != value)
                {
                    EditableBoolViewModel oldValue = m_UseNewAttributeLevel;
                    m_UseNewAttributeLevel = value;
                    RaisePropertyChanged("UseNewAttributeLevel");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_UseNewAttributeLevel;
        /// <summary>
        /// A bool editor. Replacing it disposes the previous editor.
        /// </summary>
        public EditableBoolViewModel UseNewAttributeColor
        {
            get { return m_UseNewAttributeColor; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => UseNewAttributeColor = editor));
                }
                if (m_UseNewAttributeColor != value)
                {
                    EditableBoolViewModel oldValue = m_UseNewAttributeColor;
                    m_UseNewAttributeColor = value;
                    RaisePropertyChanged("UseNewAttributeColor");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_UseNewAttributeColor;
        /// <summary>
        /// An integer editor, registered like Number and MaximumNumber.
        /// </summary>
        public EditableIntViewModel Level
        {
            get { return m_Level; }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(new Action<EditableIntViewModel>(editor => Level = editor));
                }
                if (m_Level != value)
                {
                    EditableIntViewModel oldValue = m_Level;
                    m_Level = value;
                    RaisePropertyChanged("Level");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableIntViewModel m_Level;
        /// <summary>
        /// This is the last editor property and follows the same register, compare, notify and
        /// dispose order.
        /// </summary>
        public EditableBoolViewModel SeparateByLevel
        {
            get { return m_SeparateByLevel; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(editor => SeparateByLevel = editor));
                }
                if (m_SeparateByLevel != value)
                {
                    EditableBoolViewModel oldValue = m_SeparateByLevel;
                    m_SeparateByLevel = value;
                    RaisePropertyChanged("SeparateByLevel");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private EditableBoolViewModel m_SeparateByLevel;

        /// <summary>
        /// Pure view state with a public setter. It has no native backing, registers nothing and
        /// disposes nothing. Only a real change raises PropertyChanged, so a binding that writes
        /// the same value back raises nothing.
        /// </summary>
        public bool MarginsSettingsAdvancedExpanderIsExpanded
        {
            get
            {
                return m_MarginsSettingsAdvancedExpanderIsExpanded;
            }
            set
            {
                if (m_MarginsSettingsAdvancedExpanderIsExpanded != value)
                {
                    m_MarginsSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("MarginsSettingsAdvancedExpanderIsExpanded");
                }
            }
        }
        /// <summary>
        /// Works like the margins expander flag and is stored independently of it.
        /// </summary>
        public bool VectorSettingsAdvancedExpanderIsExpanded
        {
            get
            {
                return m_VectorSettingsAdvancedExpanderIsExpanded;
            }
            set
            {
                if (m_VectorSettingsAdvancedExpanderIsExpanded != value)
                {
                    m_VectorSettingsAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("VectorSettingsAdvancedExpanderIsExpanded");
                }
            }
        }

        /// <summary>
        /// Both expanders start collapsed.
        /// </summary>
        private bool m_MarginsSettingsAdvancedExpanderIsExpanded = false;
        private bool m_VectorSettingsAdvancedExpanderIsExpanded = false;

        /// <summary>
        /// Has no managed backing field. Every get dereferences RawNativeModel and casts the stored
        /// int, and every set writes the int back, so the native model must still be reachable. For
        /// example, setting Move stores 1, and a stored 1 reads back as Move.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            get
            {
                // An int with no matching member casts without error to an unnamed enum value.
                return (ResultMethod)RawNativeModel->CreateResultBy;
            }
            set
            {
                // Writing before notifying means handlers that read CreateResultBy in response
                // already see the new native value. The notification is raised even when the value
                // did not change.
                RawNativeModel->CreateResultBy = (int)value;
                RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Passes through to the native model in the same way as CreateResultBy, storing Contain as
        /// 0 and Center as 1.
        /// </summary>
        public unsafe FitVectorPlacement FitVectorPlacementBy
        {
            get
            {
                return (FitVectorPlacement)RawNativeModel->FitVectorPlacementBy;
            }
            set
            {
                RawNativeModel->FitVectorPlacementBy = (int)value;
                RaisePropertyChanged("FitVectorPlacementBy");
            }
        }

        /// <summary>
        /// Setting Spacing writes 1 into the native field, and setting Number writes 0.
        /// </summary>
        public unsafe DistributeDistanceMethod DistributeDistanceBy
        {
            get
            {
                return (DistributeDistanceMethod)RawNativeModel->DistributeDistanceBy;
            }
            set
            {
                RawNativeModel->DistributeDistanceBy = (int)value;
                RaisePropertyChanged("DistributeDistanceBy");
            }
        }

        /// <summary>
        /// Endpoint1, Center and Endpoint2 are stored as 0, 1 and 2.
        /// </summary>
        public unsafe AlignmentMethod AlignmentBy
        {
            get
            {
                return (AlignmentMethod)RawNativeModel->AlignmentBy;
            }
            set
            {
                RawNativeModel->AlignmentBy = (int)value;
                RaisePropertyChanged("AlignmentBy");
            }
        }

        /// <summary>
        /// Setting AlignGeometry writes 2. Assigning the current value still raises
        /// PropertyChanged.
        /// </summary>
        public unsafe OrientationMethod OrientBy
        {
            get
            {
                return (OrientationMethod)RawNativeModel->OrientBy;
            }
            set
            {
                RawNativeModel->OrientBy = (int)value;
                RaisePropertyChanged("OrientBy");
            }
        }
        #endregion


        #region Actions
        /// <summary>
        /// Turns a member name into a ResultMethod and assigns it through CreateResultBy, which
        /// stores it natively and notifies. Enum.Parse is case-sensitive here: "Move" gives 1,
        /// "move" throws ArgumentException and null throws ArgumentNullException. In each failing
        /// case the native value stays unchanged, because the assignment never runs. A numeric
        /// string such as "1" also parses, and an undefined one such as "7" yields an unnamed value
        /// that is stored as 7.
        /// </summary>
        private void OnSetCreateResultByCommand(string value)
        {
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            // Keeps the instance reachable through the native write and the notification.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Accepts "Contain" or "Center". A failed parse throws before FitVectorPlacementBy is
        /// touched.
        /// </summary>
        private void OnSetFitVectorPlacementByCommand(string value)
        {
            FitVectorPlacementBy = (FitVectorPlacement)Enum.Parse(typeof(FitVectorPlacement), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// For example, "Spacing" parses to 1, which DistributeDistanceBy then writes to the native
        /// model.
        /// </summary>
        private void OnSetDistributeDistanceByCommand(string value)
        {
            DistributeDistanceBy = (DistributeDistanceMethod)Enum.Parse(typeof(DistributeDistanceMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Accepts Endpoint1, Center or Endpoint2, which store 0, 1 and 2. "Center" is parsed
        /// against AlignmentMethod, not FitVectorPlacement, and also yields 1 here.
        /// </summary>
        private void OnSetAlignmentByCommand(string value)
        {
            AlignmentBy = (AlignmentMethod)Enum.Parse(typeof(AlignmentMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Parses against OrientationMethod, so "AlignBox" becomes 1. The string must name a member
        /// of this enum; a name that exists only in AlignmentMethod, such as "Endpoint1", throws.
        /// </summary>
        private void OnSetOrientByCommand(string value)
        {
            OrientBy = (OrientationMethod)Enum.Parse(typeof(OrientationMethod), value);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
