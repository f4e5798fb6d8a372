/*
 * Holds the settings and commands of a dialog view model: a result mode kept in the native model,
 * plus source and destination plane selectors, plane reference collections, count and level
 * editors, flag editors, and eight commands declared here, each in a field. CreateResultBy reads
 * and writes an int through RawNativeModel. Every other member changes through a private setter
 * that registers a teardown callback with ViewModelBase6 and disposes the value it replaces.
 * Dispose(true) first sets this class's own flag, then lets the base call those callbacks with
 * null and release the native model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrabeVex.Interop
{
    public partial class XformTranslateToPlaneManagerViewModel : DialogViewModelBase3
    {

        /// <summary>
        /// By declaration order Copy is 0 and Move is 1; CreateResultBy stores those numbers in the
        /// native model, so reordering or inserting members changes what is stored.
        /// </summary>
        public enum ResultMethod
        {
            Copy,
            Move
        }

        /// <summary>
        /// This is distinct from the base class's private flag of the same name;
        /// DisposeManagedResources below sets it.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// These are backing fields for the commands; each property setter below swaps its field
        /// and disposes the command being replaced.
        /// </summary>
        private System.Windows.Input.ICommand m_SetCreateResultByCommand = null;

        private System.Windows.Input.ICommand m_ReselectCommand = null;

        private System.Windows.Input.ICommand m_RotationCenterPointSourceCommand = null;

        private System.Windows.Input.ICommand m_RotationCenterPointDestinationCommand = null;

        private System.Windows.Input.ICommand m_PreviewCommand = null;

        private System.Windows.Input.ICommand m_FitCommand = null;

        private System.Windows.Input.ICommand m_SelectColorCommand = null;

        private System.Windows.Input.ICommand m_SelectLevelCommand = null;

        // Hold reference to user-visible model objects.
        /// <summary>
        /// This source plane to transform.
        /// </summary>
        private MCCoreBase.Interop.Planes.PlaneSelectionViewModel m_SourcePlaneSelector = null;

        /// <summary>
        /// The destination plane to instance the transformed plane geometry to.
        /// </summary>
        private MCCoreBase.Interop.Planes.PlaneSelectionViewModel m_DestinationPlaneSelector = null;

        /// <summary>
        /// How many instances.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_Number = null;

        /// <summary>
        /// Whether or not to use the plane origins of the source and destination when applying the transformation, 
        /// as opposed to the global origin.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_UsePlaneOrigins = null;

        /// <summary>
        /// If true, then as the user interacts with the dialog, a preview instance(s) of the plane(s) will be 
        /// generated so they can see what the results will look like before continuing.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_AutoPreview = null;

        /// <summary>
        /// If true, the user's choice of "Level" below determines the attribute assignment 
        /// for the new geometry.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel = null;

        /// <summary>
        /// If true, the user's choice of "Color" determines the attribute assignment for the 
        /// new geometry.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor = null;

        /// <summary>
        /// The user's choice of level for the new geometry.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_Level = null;

        /// <summary>
        /// If true, then the new geometry is placed in a new level for each instance of the plane geometry.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel = null;

        /// <summary>
        /// Contains any number of initial source plane references.
        /// </summary>
        private MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection m_SourcePlaneReferences = null;

        /// <summary>
        /// Contains any number of initial destination plane references.
        /// </summary>
        private MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection m_DestinationPlaneReferences = null;

        private void DisposeManagedResources()
        {
            // The flag is set once and nothing else is released here; member and native model
            // cleanup happens in the base Dispose, which the override below calls afterwards.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnSetCreateResultByCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also takes numeric strings.
            // "Move" or "1" give Move (stored as 1), "move" throws ArgumentException, and null
            // throws ArgumentNullException. "5" parses to an undefined value 5 that is still
            // written to the native model. (ResultMethod.Copy).GetType() is typeof(ResultMethod).
            CreateResultBy = (ResultMethod)Enum.Parse((ResultMethod.Copy).GetType(), value);
        }

        /// <summary>
        /// The property is unsafe because the getter and setter dereference the native interface
        /// pointer returned by RawNativeModel.
        /// </summary>
        public unsafe ResultMethod CreateResultBy
        {
            // The native int is cast straight to the enum, so a stored 2 comes back as an
            // undefined ResultMethod rather than an error.
            get { return (ResultMethod)RawNativeModel->CreateResultBy; }
            // Writes the enum's number (Move as 1) and raises PropertyChanged on every assignment,
            // even when the stored value is unchanged.
            set { RawNativeModel->CreateResultBy = (int)value; RaisePropertyChanged("CreateResultBy"); }
        }

        /// <summary>
        /// Unlike the dialog commands in DialogViewModelBase3, these carry no Browsable(false), so
        /// component-model property browsers list them under their DisplayName.
        /// </summary>
        [DisplayName("SetCreateResultBy")]
        public System.Windows.Input.ICommand SetCreateResultByCommand
        {
            get => m_SetCreateResultByCommand;
            private set
            {
                // Each non-null assignment, even of the command already stored, adds a callback to
                // the base's multicast command delegate before the equality check runs.
                if (value != null)
                    RegisterCommandDestroyer((l1) => { SetCreateResultByCommand = l1; });
                // Example: assigning command A, then B, disposes A on the second set. At teardown
                // the two callbacks each pass null; the first disposes B and the second finds the
                // field already null.
                if (m_SetCreateResultByCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_SetCreateResultByCommand;
                    m_SetCreateResultByCommand = value;
                    // Raised before disposal so bindings move off the old command while it is
                    // still intact.
                    RaisePropertyChanged(nameof(SetCreateResultByCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("Reselect")]
        public System.Windows.Input.ICommand ReselectCommand
        {
            get => m_ReselectCommand;
            private set
            {
                // At teardown the callback receives null, so the nested setter call registers
                // nothing new.
                if (value != null)
                    RegisterCommandDestroyer((l1) => { ReselectCommand = l1; });
                if (m_ReselectCommand != value)
                {
                    // The old reference is captured before the field changes so it can be disposed
                    // after listeners have seen the new value.
                    System.Windows.Input.ICommand oldValue = m_ReselectCommand;
                    m_ReselectCommand = value;
                    RaisePropertyChanged(nameof(ReselectCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("RotationCenterPointSource")]
        public System.Windows.Input.ICommand RotationCenterPointSourceCommand
        {
            get => m_RotationCenterPointSourceCommand;
            private set
            {
                // The source and destination rotation commands register separate callbacks, so
                // each is cleared and disposed on its own at teardown.
                if (value != null)
                    RegisterCommandDestroyer((l1) => { RotationCenterPointSourceCommand = l1; });
                if (m_RotationCenterPointSourceCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_RotationCenterPointSourceCommand;
                    m_RotationCenterPointSourceCommand = value;
                    RaisePropertyChanged(nameof(RotationCenterPointSourceCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("RotationCenterPointDestination")]
        public System.Windows.Input.ICommand RotationCenterPointDestinationCommand
        {
            get => m_RotationCenterPointDestinationCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { RotationCenterPointDestinationCommand = l1; });
                if (m_RotationCenterPointDestinationCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_RotationCenterPointDestinationCommand;
                    m_RotationCenterPointDestinationCommand = value;
                    RaisePropertyChanged(nameof(RotationCenterPointDestinationCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("Preview")]
        public System.Windows.Input.ICommand PreviewCommand
        {
            get => m_PreviewCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { PreviewCommand = l1; });
                if (m_PreviewCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_PreviewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged(nameof(PreviewCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("Fit")]
        public System.Windows.Input.ICommand FitCommand
        {
            get => m_FitCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { FitCommand = l1; });
                if (m_FitCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_FitCommand;
                    m_FitCommand = value;
                    RaisePropertyChanged(nameof(FitCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("SelectColor")]
        public System.Windows.Input.ICommand SelectColorCommand
        {
            get => m_SelectColorCommand;
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((l1) => { SelectColorCommand = l1; });
                if (m_SelectColorCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_SelectColorCommand;
                    m_SelectColorCommand = value;
                    RaisePropertyChanged(nameof(SelectColorCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        [DisplayName("SelectLevel")]
        public System.Windows.Input.ICommand SelectLevelCommand
        {
            get => m_SelectLevelCommand;
            private set
            {
                // Teardown clears the commands in the order their setters first received a
                // non-null value, since the multicast delegate calls its callbacks in registration
                // order.
                if (value != null)
                    RegisterCommandDestroyer((l1) => { SelectLevelCommand = l1; });
                if (m_SelectLevelCommand != value)
                {
                    System.Windows.Input.ICommand oldValue = m_SelectLevelCommand;
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged(nameof(SelectLevelCommand));
                    if (oldValue is IDisposable)
                        ((IDisposable)oldValue).Dispose();
                }
            }
        }

        public MCCoreBase.Interop.Planes.PlaneSelectionViewModel SourcePlaneSelector
        {
            get => m_SourcePlaneSelector;
            private set
            {
                // Plane selectors go into the base's list of property callbacks rather than the
                // command delegate, and that list runs after all commands are cleared.
                if (value != null)
                    RegisterPlaneSelectorDestroyer((l1) => SourcePlaneSelector = l1);
                if (m_SourcePlaneSelector != value)
                {
                    MCCoreBase.Interop.Planes.PlaneSelectionViewModel oldValue = m_SourcePlaneSelector;
                    m_SourcePlaneSelector = value;
                    RaisePropertyChanged(nameof(SourcePlaneSelector));
                    // On the first assignment oldValue is null and nothing is disposed; at
                    // teardown the stored selector is disposed after PropertyChanged reports null.
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public MCCoreBase.Interop.Planes.PlaneSelectionViewModel DestinationPlaneSelector
        {
            get => m_DestinationPlaneSelector;
            private set
            {
                // Source and destination selectors keep separate callbacks, so clearing one never
                // reaches the other's field.
                if (value != null)
                    RegisterPlaneSelectorDestroyer((l1) => DestinationPlaneSelector = l1);
                if (m_DestinationPlaneSelector != value)
                {
                    MCCoreBase.Interop.Planes.PlaneSelectionViewModel oldValue = m_DestinationPlaneSelector;
                    m_DestinationPlaneSelector = value;
                    RaisePropertyChanged(nameof(DestinationPlaneSelector));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableIntViewModel Number
        {
            get => m_Number;
            private set
            {
                // This is the int variant of registration; the base later calls it through
                // DynamicInvoke with null, which binds to this EditableIntViewModel parameter.
                if (value != null)
                    RegisterIntDestroyer((l1) => Number = l1);
                if (m_Number != value)
                {
                    ManagedUI.Interop.EditableIntViewModel oldValue = m_Number;
                    m_Number = value;
                    // The event is raised on teardown too, so handlers on this view model still
                    // run while it is being disposed.
                    RaisePropertyChanged(nameof(Number));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel UsePlaneOrigins
        {
            get => m_UsePlaneOrigins;
            private set
            {
                // This and the other four EditableBoolViewModel members register through
                // RegisterBoolDestroyer into the same list as the int, selector and collection
                // members.
                if (value != null)
                    RegisterBoolDestroyer((l1) => UsePlaneOrigins = l1);
                if (m_UsePlaneOrigins != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_UsePlaneOrigins;
                    m_UsePlaneOrigins = value;
                    RaisePropertyChanged(nameof(UsePlaneOrigins));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel AutoPreview
        {
            get => m_AutoPreview;
            private set
            {
                // The preview, origin and attribute flags are independent editors; replacing one
                // disposes only that editor.
                if (value != null)
                    RegisterBoolDestroyer((l1) => AutoPreview = l1);
                if (m_AutoPreview != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_AutoPreview;
                    m_AutoPreview = value;
                    RaisePropertyChanged(nameof(AutoPreview));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get => m_UseNewAttributeLevel;
            private set
            {
                // UseNewAttributeLevel and UseNewAttributeColor are separate editors with separate
                // callbacks; nothing here ties either flag to the Level editor or to
                // SelectColorCommand.
                if (value != null)
                    RegisterBoolDestroyer((l1) => UseNewAttributeLevel = l1);
                if (m_UseNewAttributeLevel != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_UseNewAttributeLevel;
                    m_UseNewAttributeLevel = value;
                    RaisePropertyChanged(nameof(UseNewAttributeLevel));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get => m_UseNewAttributeColor;
            private set
            {
                if (value != null)
                    RegisterBoolDestroyer((l1) => UseNewAttributeColor = l1);
                if (m_UseNewAttributeColor != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_UseNewAttributeColor;
                    m_UseNewAttributeColor = value;
                    RaisePropertyChanged(nameof(UseNewAttributeColor));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableIntViewModel Level
        {
            get => m_Level;
            private set
            {
                // Level shares the int registration route with Number but keeps its own callback,
                // so each is cleared by its own call.
                if (value != null)
                    RegisterIntDestroyer((l1) => Level = l1);
                if (m_Level != value)
                {
                    ManagedUI.Interop.EditableIntViewModel oldValue = m_Level;
                    m_Level = value;
                    RaisePropertyChanged(nameof(Level));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get => m_SeparateByLevel;
            private set
            {
                // As with every member here, teardown reports SeparateByLevel as null to listeners
                // before disposing the editor.
                if (value != null)
                    RegisterBoolDestroyer((l1) => SeparateByLevel = l1);
                if (m_SeparateByLevel != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_SeparateByLevel;
                    m_SeparateByLevel = value;
                    RaisePropertyChanged(nameof(SeparateByLevel));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection SourcePlaneReferences
        {
            get => m_SourcePlaneReferences;
            private set
            {
                // The collection is replaced as a whole: a new collection swaps the field, and the
                // old collection object is disposed after the change notification.
                if (value != null)
                    RegisterPlaneReferencesDestroyer((l1) => { SourcePlaneReferences = l1; });
                if (m_SourcePlaneReferences != value)
                {
                    MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection oldValue = m_SourcePlaneReferences;
                    m_SourcePlaneReferences = value;
                    RaisePropertyChanged(nameof(SourcePlaneReferences));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        public MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection DestinationPlaneReferences
        {
            get => m_DestinationPlaneReferences;
            private set
            {
                // Whatever the callback receives is assigned. At teardown that is null, so the
                // destination references end null and their old collection is disposed.
                if (value != null)
                    RegisterPlaneReferencesDestroyer((l1) => { DestinationPlaneReferences = l1; });
                if (m_DestinationPlaneReferences != value)
                {
                    MCCoreBase.Interop.Planes.PlaneReferenceViewModelCollection oldValue = m_DestinationPlaneReferences;
                    m_DestinationPlaneReferences = value;
                    RaisePropertyChanged(nameof(DestinationPlaneReferences));
                    if (oldValue is IDisposable)
                        oldValue.Dispose();
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ViewModelBase6.Dispose() reaches this override through the virtual call. The flag
            // step runs first, and base.Dispose(true) sits in a finally so members, native model
            // and observer are still released if that step throws.
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    try { base.Dispose(true); }
                    finally { }
                }
            }
            else
            {
                // Nothing here is released when disposing is false; the call still passes down,
                // and the base acts only when disposing is true.
                try
                {
                }
                finally
                {
                    try { base.Dispose(false); }
                    finally { }
                }
            }
        }
    }
}
