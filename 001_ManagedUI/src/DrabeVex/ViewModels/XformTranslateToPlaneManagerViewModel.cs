/*
 * Connects a native translate-to-plane manager to data binding. Commands pass button actions to
 * methods on the native object, and editable child view models read and write fields of that same
 * native object through their addresses. The constructor builds each command and child view model
 * and pairs it with a destroyer registered through RegisterPropertyDestroyer. Each destroyer
 * detaches its field, raises the property change and only then disposes the old object, so
 * listeners stop seeing it before it goes away. CreateResultBy converts between the native integer
 * and the nested ResultMethod enumeration, and SetCreateResultByCommand lets a view set it by
 * enumeration name. Dispose marks the instance disposed and hands over to the base class on both
 * paths.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.ViewModels.Planes;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// UI for xform translate to plane
    /// </summary>
    public partial class XformTranslateToPlaneManagerViewModel : XformTranslateDialogViewModel
    {
        #region Fields
        /// <summary>
        /// Set to true by the first Dispose(true) call; Dispose is the only member in this class
        /// that writes or reads it.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Executed with a string that names a ResultMethod member, which
        /// OnSetCreateResultByCommand parses and stores through CreateResultBy.
        /// </summary>
        private ICommand m_SetCreateResultByCommand;
        /// <summary>
        /// This command and the six declared after it each call one parameterless method on
        /// RawNativeModel when executed and carry no other state of their own.
        /// </summary>
        private ICommand m_ReselectCommand;
        private ICommand m_RotationCenterPointSourceCommand;
        private ICommand m_RotationCenterPointDestinationCommand;
        private ICommand m_PreviewCommand;
        private ICommand m_FitCommand;
        private ICommand m_SelectColorCommand;
        private ICommand m_SelectLevelCommand;
        /// <summary>
        /// Both plane selectors are built with no arguments, unlike the editable values below, so
        /// no native field is attached to them at construction.
        /// </summary>
        private PlaneSelectionViewModel m_SourcePlaneSelector;
        private PlaneSelectionViewModel m_DestinationPlaneSelector;
        /// <summary>
        /// The editable wrappers from here to m_SeparateByLevel, plus m_ResultColor, get the
        /// address of a field inside the native manager, so an edit lands directly in native memory
        /// and the native object has to stay alive as long as they are used.
        /// </summary>
        private EditableIntViewModel m_Number;
        private EditableBoolViewModel m_UsePlaneOrigins;
        private EditableBoolViewModel m_AutoPreview;
        private EditableBoolViewModel m_UseNewAttributeLevel;
        private EditableBoolViewModel m_UseNewAttributeColor;
        private EditableIntViewModel m_Level;
        private EditableBoolViewModel m_SeparateByLevel;
        /// <summary>
        /// Source and destination reference collections are constructed with no arguments; this
        /// class only exposes them and later nulls and disposes them.
        /// </summary>
        private PlaneReferenceViewModelCollection m_SourcePlaneReferences;
        private PlaneReferenceViewModelCollection m_DestinationPlaneReferences;
        /// <summary>
        /// Constructed with no arguments like the collections above, and torn down by
        /// DestroyModalContentStackProperty.
        /// </summary>
        private ModalContentBaseViewModelStack m_ModalContentStack;
        private EditableColorViewModel m_ResultColor;
        #endregion Fields

        #region Constructor

        /// <summary>
        /// Creates the commands and child view models and registers their destroyers
        /// </summary>
        /// <param name="nativeModel">The native manager the dialog edits</param>
        public unsafe XformTranslateToPlaneManagerViewModel(IXformTranslateToPlaneManager* nativeModel) : base(nativeModel)
        {
            // Each field is created and then immediately followed by registering its destroyer, so
            // every object assigned in this constructor has a matching Destroy...Property method
            // that nulls, announces and disposes it.
            m_SetCreateResultByCommand = new RelayParameterizedCommand(OnSetCreateResultByCommand);
            RegisterPropertyDestroyer(DestroySetCreateResultByCommandProperty);
            // The lambda reads RawNativeModel each time the command runs, not when it is created,
            // so it calls whatever native object that property returns at execution time.
            m_ReselectCommand = new ActionCommand(() => RawNativeModel->Reselect());
            RegisterPropertyDestroyer(DestroyReselectCommandProperty);
            m_RotationCenterPointSourceCommand = new ActionCommand(() => RawNativeModel->RotationCenterPointSource());
            RegisterPropertyDestroyer(DestroyRotationCenterPointSourceCommandProperty);
            m_RotationCenterPointDestinationCommand = new ActionCommand(() => RawNativeModel->RotationCenterPointDestination());
            RegisterPropertyDestroyer(DestroyRotationCenterPointDestinationCommandProperty);
            m_PreviewCommand = new ActionCommand(() => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            m_FitCommand = new ActionCommand(() => RawNativeModel->Fit());
            RegisterPropertyDestroyer(DestroyFitCommandProperty);
            m_SelectColorCommand = new ActionCommand(() => RawNativeModel->SelectColor());
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            m_SelectLevelCommand = new ActionCommand(() => RawNativeModel->SelectLevel());
            RegisterPropertyDestroyer(DestroySelectLevelCommandProperty);
            // Unlike the commands, the address here is taken once from the constructor argument
            // nativeModel, not through RawNativeModel, and handed to the wrapper as a pointer to
            // the Number field.
            m_Number = new EditableIntViewModel(&nativeModel->Number);
            RegisterPropertyDestroyer(DestroyNumberProperty);
            m_UsePlaneOrigins = new EditableBoolViewModel(&nativeModel->UsePlaneOrigins);
            RegisterPropertyDestroyer(DestroyUsePlaneOriginsProperty);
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
            // The result color gets the address of the native ResultColor field, the same way as
            // the int and bool values above.
            m_ResultColor = new EditableColorViewModel(&nativeModel->ResultColor);
            RegisterPropertyDestroyer(DestroyResultColorProperty);
            // From here on the objects get no native address; each is still paired with its own
            // destroyer like the rest.
            m_SourcePlaneSelector = new PlaneSelectionViewModel();
            RegisterPropertyDestroyer(DestroySourcePlaneSelectorProperty);
            m_DestinationPlaneSelector = new PlaneSelectionViewModel();
            RegisterPropertyDestroyer(DestroyDestinationPlaneSelectorProperty);
            m_SourcePlaneReferences = new PlaneReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroySourcePlaneReferencesProperty);
            m_DestinationPlaneReferences = new PlaneReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyDestinationPlaneReferencesProperty);
            m_ModalContentStack = new ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
        }

        #endregion Constructor

        #region Data Members

        /// <summary>
        /// Collection method for the source plane
        /// </summary>
        public PlaneReferenceViewModelCollection SourcePlaneReferences
        {
            // Returns null once DestroySourcePlaneReferencesProperty has run, so a binding must
            // cope with a null collection after teardown.
            get
            {
                return m_SourcePlaneReferences;
            }
        }

        /// <summary>
        /// Collection method for the destination plane
        /// </summary>
        public PlaneReferenceViewModelCollection DestinationPlaneReferences
        {
            // Becomes null after DestroyDestinationPlaneReferencesProperty, like the source
            // collection.
            get
            {
                return m_DestinationPlaneReferences;
            }
        }
        /// <summary>
        /// modal content stack
        /// </summary>
        public ModalContentBaseViewModelStack ModalContentStack
        {
            // Null after DestroyModalContentStackProperty has run.
            get
            {
                return m_ModalContentStack;
            }
        }

        /// <summary>
        /// How the transformed result is created, read from and written to the manager
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            // The native value is a plain int and the cast does not check it, so a native value of
            // 2 comes back as an undefined ResultMethod instead of throwing.
            get
            {
                return (ResultMethod)RawNativeModel->CreateResultBy;
            }
            set
            {
                // Writes straight into the native manager, then raises the notification so
                // bindings re-read the getter; the event is raised even when the new value equals
                // the old one.
                RawNativeModel->CreateResultBy = (int)value;
                RaisePropertyChanged("CreateResultBy");
            }
        }

        /// <summary>
        /// Selector for the source plane
        /// </summary>
        public PlaneSelectionViewModel SourcePlaneSelector
        {
            // Returns null after DestroySourcePlaneSelectorProperty has run.
            get
            {
                return m_SourcePlaneSelector;
            }
        }

        /// <summary>
        /// Selector for the destination plane
        /// </summary>
        public PlaneSelectionViewModel DestinationPlaneSelector
        {
            // Returns null after DestroyDestinationPlaneSelectorProperty has run.
            get
            {
                return m_DestinationPlaneSelector;
            }
        }

        /// <summary>
        /// Editable number value
        /// </summary>
        public EditableIntViewModel Number
        {
            get
            {
                // The same wrapper is returned on every read until its destroyer nulls the field.
                return m_Number;
            }
        }

        /// <summary>
        /// Whether the plane origins are used
        /// </summary>
        public EditableBoolViewModel UsePlaneOrigins
        {
            get
            {
                return m_UsePlaneOrigins;
            }
        }

        /// <summary>
        /// Whether the preview runs automatically
        /// </summary>
        public EditableBoolViewModel AutoPreview
        {
            get
            {
                return m_AutoPreview;
            }
        }

        /// <summary>
        /// Whether the new level is used for the transformed entities
        /// </summary>
        public EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
        }

        /// <summary>
        /// Whether the new color is used for the transformed entities
        /// </summary>
        public EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
        }

        /// <summary>
        /// Level of the transformed entities
        /// </summary>
        public EditableIntViewModel Level
        {
            get
            {
                // Like Number, this wraps an int field of the native manager through its address.
                return m_Level;
            }
        }

        /// <summary>
        /// Whether the results are separated by level
        /// </summary>
        public EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
        }

        /// <summary>
        /// Color of the transformed entities
        /// </summary>
        public EditableColorViewModel ResultColor
        {
            get
            {
                // Null once DestroyResultColorProperty has run.
                return m_ResultColor;
            }
        }

        #endregion Data Members

        #region Commands

        /// <summary>
        /// Command to set the create result method by string
        /// </summary>
        [DisplayName("SetCreateResultByCommand")]
        public ICommand SetCreateResultByCommand
        {
            get
            {
                // Null after DestroySetCreateResultByCommandProperty, so a bound control then has
                // no command to execute.
                return m_SetCreateResultByCommand;
            }
        }

        /// <summary>
        /// Command to reselect the source planes
        /// </summary>
        [DisplayName("ReselectCommand")]
        public ICommand ReselectCommand
        {
            get
            {
                return m_ReselectCommand;
            }
        }

        /// <summary>
        /// Command to select the center of rotation from the source plane
        /// </summary>
        [DisplayName("RotationCenterPointSourceCommand")]
        public ICommand RotationCenterPointSourceCommand
        {
            get
            {
                return m_RotationCenterPointSourceCommand;
            }
        }

        /// <summary>
        /// Command to select the center of rotation from the destination plane
        /// </summary>
        [DisplayName("RotationCenterPointDestinationCommand")]
        public ICommand RotationCenterPointDestinationCommand
        {
            get
            {
                return m_RotationCenterPointDestinationCommand;
            }
        }

        /// <summary>
        /// Command to execute the preview
        /// </summary>
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }

        /// <summary>
        /// Command to execute the fit
        /// </summary>
        [DisplayName("FitCommand")]
        public ICommand FitCommand
        {
            get
            {
                return m_FitCommand;
            }
        }

        /// <summary>
        /// Command to select the color of the transformed entities
        /// </summary>
        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }

        /// <summary>
        /// Command to select the level of the transformed entities
        /// </summary>
        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
        }

        #endregion

        #region Destroy property methods section
        /// <summary>
        /// Destroy source plane selector
        /// </summary>
        private void DestroySourcePlaneSelectorProperty()
        {
            // The flag is set before anything else in every destroyer, and no destroyer in this
            // class clears it again.
            m_InPropertyDestroyer = true;
            // The field is copied and nulled before the notification, so a listener that re-reads
            // SourcePlaneSelector during the event gets null and never the object that is about to
            // be disposed.
            PlaneSelectionViewModel p_local = m_SourcePlaneSelector;
            m_SourcePlaneSelector = null;
            this.RaisePropertyChanged("SourcePlaneSelector");
            // A second call finds the field already null; it raises the notification again and
            // disposes nothing.
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            // Keeps this instance reachable until the destroyer has finished, so the garbage
            // collector cannot treat it as unused while the dispose above is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy destination plane selector
        /// </summary>
        private void DestroyDestinationPlaneSelectorProperty()
        {
            // Same order as the source selector: flag, detach, notify, then dispose.
            m_InPropertyDestroyer = true;
            PlaneSelectionViewModel p_local = m_DestinationPlaneSelector;
            m_DestinationPlaneSelector = null;
            this.RaisePropertyChanged("DestinationPlaneSelector");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy number property
        /// </summary>
        private void DestroyNumberProperty()
        {
            // After this runs, Number returns null and the wrapper's hold on the native Number
            // address ends with its Dispose.
            m_InPropertyDestroyer = true;
            EditableIntViewModel p_local = m_Number;
            m_Number = null;
            this.RaisePropertyChanged("Number");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy UsePlaneOrigins property
        /// </summary>
        private void DestroyUsePlaneOriginsProperty()
        {
            // The bool destroyers from here to DestroySeparateByLevelProperty repeat the detach,
            // notify, dispose order for each native-backed flag.
            m_InPropertyDestroyer = true;
            EditableBoolViewModel p_local = m_UsePlaneOrigins;
            m_UsePlaneOrigins = null;
            this.RaisePropertyChanged("UsePlaneOrigins");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy auto preview property
        /// </summary>
        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel p_local = m_AutoPreview;
            m_AutoPreview = null;
            this.RaisePropertyChanged("AutoPreview");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy new level property
        /// </summary>
        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel p_local = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            this.RaisePropertyChanged("UseNewAttributeLevel");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy new color property
        /// </summary>
        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel p_local = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            this.RaisePropertyChanged("UseNewAttributeColor");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy level property
        /// </summary>
        private void DestroyLevelProperty()
        {
            // Level is the second int wrapper; it is torn down the same way as Number.
            m_InPropertyDestroyer = true;
            EditableIntViewModel p_local = m_Level;
            m_Level = null;
            this.RaisePropertyChanged("Level");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy separate by level property
        /// </summary>
        private void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel p_local = m_SeparateByLevel;
            m_SeparateByLevel = null;
            this.RaisePropertyChanged("SeparateByLevel");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy source plane references property
        /// </summary>
        private void DestroySourcePlaneReferencesProperty()
        {
            // The collection is disposed only after listeners were told SourcePlaneReferences is
            // now null.
            m_InPropertyDestroyer = true;
            PlaneReferenceViewModelCollection p_local = m_SourcePlaneReferences;
            m_SourcePlaneReferences = null;
            this.RaisePropertyChanged("SourcePlaneReferences");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy destination plane references property
        /// </summary>
        private void DestroyDestinationPlaneReferencesProperty()
        {
            // Same teardown as the source references, for the destination collection.
            m_InPropertyDestroyer = true;
            PlaneReferenceViewModelCollection p_local = m_DestinationPlaneReferences;
            m_DestinationPlaneReferences = null;
            this.RaisePropertyChanged("DestinationPlaneReferences");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy modal content property
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            // The modal stack is detached and announced before disposal, like every other child
            // view model here.
            m_InPropertyDestroyer = true;
            ModalContentBaseViewModelStack p_local = m_ModalContentStack;
            m_ModalContentStack = null;
            this.RaisePropertyChanged("ModalContentStack");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy result color property
        /// </summary>
        private void DestroyResultColorProperty()
        {
            // The color wrapper is the last native-backed value and is released in the same order.
            m_InPropertyDestroyer = true;
            EditableColorViewModel p_local = m_ResultColor;
            m_ResultColor = null;
            this.RaisePropertyChanged("ResultColor");
            if (null != p_local)
            {
                (p_local as IDisposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroy set create result by command property
        /// </summary>
        private void DestroySetCreateResultByCommandProperty()
        {
            // The command destroyers from here on differ from the ones above: they dispose only
            // when the command implements IDisposable.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_SetCreateResultByCommand;
            m_SetCreateResultByCommand = null;
            this.RaisePropertyChanged("SetCreateResultByCommand");
            // A command that is not IDisposable gives null here and is simply dropped once the
            // field is nulled and the notification is raised.
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reselect command
        /// </summary>
        private void DestroyReselectCommandProperty()
        {
            // After this the Reselect binding sees a null command; the lambda inside, and with it
            // its use of RawNativeModel, is no longer reachable through this property.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_ReselectCommand;
            m_ReselectCommand = null;
            this.RaisePropertyChanged("ReselectCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rotation center point source command
        /// </summary>
        private void DestroyRotationCenterPointSourceCommandProperty()
        {
            // Same conditional dispose as the other commands, for the source rotation center
            // command.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_RotationCenterPointSourceCommand;
            m_RotationCenterPointSourceCommand = null;
            this.RaisePropertyChanged("RotationCenterPointSourceCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rotation center point destination command
        /// </summary>
        private void DestroyRotationCenterPointDestinationCommandProperty()
        {
            // Destination rotation center counterpart of the destroyer above.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_RotationCenterPointDestinationCommand;
            m_RotationCenterPointDestinationCommand = null;
            this.RaisePropertyChanged("RotationCenterPointDestinationCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Preview command
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // Releases the preview command in the order flag, detach, notify, conditional dispose.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_PreviewCommand;
            m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Fit command
        /// </summary>
        private void DestroyFitCommandProperty()
        {
            // Same teardown for the fit command.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_FitCommand;
            m_FitCommand = null;
            this.RaisePropertyChanged("FitCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Select color command
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            // Same teardown for the color selection command.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_SelectColorCommand;
            m_SelectColorCommand = null;
            this.RaisePropertyChanged("SelectColorCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Select level command
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            // Same teardown for the level selection command, the last of the registered
            // destroyers.
            m_InPropertyDestroyer = true;
            ICommand p_local = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            this.RaisePropertyChanged("SelectLevelCommand");
            IDisposable p_disposable = p_local as IDisposable;
            if (null != p_disposable)
            {
                p_disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion Destroy property methods

        #region Other methods

        /// <summary>
        /// Sets the create result method from its name
        /// </summary>
        /// <param name="value"></param>
        private void OnSetCreateResultByCommand(string value)
        {
            // Property is of enumeration type: ResultMethod
            // From string parameter to ResultMethod property type

            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);

            // By here the name has been parsed case-sensitively. For example "Move" becomes
            // ResultMethod.Move and 1 is written to the native field. A numeric string such as "1"
            // is also accepted. An unknown name throws ArgumentException and a null parameter
            // throws ArgumentNullException, both before the setter runs. KeepAlive keeps the
            // instance reachable until the native write has finished.
            GC.KeepAlive(this);
        }
        #endregion Other methods

        #region Protected Methods

        /// <summary>
        /// Dispose methods
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Managed path: the flag is set once, and repeated calls leave it set and still reach
            // the base call.
            if (disposing)
            {
                try
                {
                    // The check only guards the flag assignment; no other cleanup in this class
                    // depends on it.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in finally so the base class disposes even if the code above throws;
                    // this class releases none of its fields itself here.
                    base.Dispose(true);
                }
            }
            else
            {
                // Path for disposing false: this class has nothing of its own to release, so it
                // only forwards to the base class.
                try
                {
                }
                finally
                {
                    // Called from finally for symmetry with the managed path, so the base call is
                    // reached however the empty try block ends.
                    base.Dispose(false);
                }
            }
        }
        #endregion Protected Methods

        #region Enumerations

        /// <summary>
        /// How the transformed result is created
        /// </summary>
        public enum ResultMethod : int
        {
            /// <summary>
            /// The numeric values match the integer kept in the native CreateResultBy field: 0 for
            /// Copy and 1 for Move; CreateResultBy casts between the two without checking the
            /// range.
            /// </summary>
            Copy = 0,
            Move = 1,
        }

        #endregion Enumerations
    }
}
