/*
 * Extends the dialog view model with eleven command slots and ten editable option slots: eight
 * hold bool view models and two hold int view models. Every slot is written only through a private
 * setter. On a non-null value that setter registers a clearing callback with ViewModelBase4, then
 * swaps the field, raises PropertyChanged and disposes the replaced object. Commands register
 * through the base's multicast command callback, while option view models go into its list of
 * property callbacks. On disposal the base invokes all of them with null, so each setter runs
 * again and disposes what it still holds before the native model is reset.
 */
using DrabeVex.Interop;

namespace DrabeVex.Interop
{
    /// <summary>
    /// The Dispose override only sets a local flag and defers real teardown to the base chain. The
    /// slots are released by the callbacks their own setters registered, not by code in this class.
    /// </summary>
    public class XformDynamicManagerViewModel : DialogViewModelBase
    {
        /// <summary>
        /// Separate from the base's private flag of the same name; becomes true on the first
        /// Dispose(true).
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Command backing fields stay null until their setters run; this object disposes a
        /// replaced command when it implements IDisposable.
        /// </summary>
        private System.Windows.Input.ICommand m_ReselectAllCommand;
        private System.Windows.Input.ICommand m_MoveToCplaneOriginCommand;
        private System.Windows.Input.ICommand m_MoveToWorldOriginCommand;
        private System.Windows.Input.ICommand m_MoveToTplaneOriginCommand;
        private System.Windows.Input.ICommand m_MoveToWCSOriginCommand;
        private System.Windows.Input.ICommand m_AlignWithCplaneAxesCommand;
        private System.Windows.Input.ICommand m_AlignWithWorldAxesCommand;
        private System.Windows.Input.ICommand m_AlignWithTplaneAxesCommand;
        private System.Windows.Input.ICommand m_AlignWithWCSAxesCommand;
        private System.Windows.Input.ICommand m_SelectColorCommand;
        private System.Windows.Input.ICommand m_SelectLevelCommand;
        /// <summary>
        /// Option view model backing fields. This object disposes each held instance when it is
        /// replaced or when disposal clears the slot.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_IsCopy;
        private ManagedUI.Interop.EditableBoolViewModel m_IsSingle;
        private ManagedUI.Interop.EditableBoolViewModel m_OnlyApplyLastTransform;
        private ManagedUI.Interop.EditableBoolViewModel m_BothDirections;
        private ManagedUI.Interop.EditableBoolViewModel m_SetToGeometryWhenPlaced;
        /// <summary>
        /// CopyCount and Level hold int view models and so register through RegisterIntDestroyer;
        /// the other options register as bool.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_CopyCount;
        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;
        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;
        private ManagedUI.Interop.EditableIntViewModel m_Level;
        private ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;

        /// <summary>
        /// DisplayName supplies the label a property grid shows; unlike the dialog base commands,
        /// these are not marked Browsable(false).
        /// </summary>
        [System.ComponentModel.DisplayName("ReselectAll")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get { return m_ReselectAllCommand; }

            private set
            {
                // The callback is added before the field changes. If a later step throws, the new
                // value is still stored, and disposal of the base still clears it.
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { ReselectAllCommand = null; });
                // The old value is captured first because the field is overwritten before the old
                // command is disposed.
                System.Windows.Input.ICommand commandToDispose = m_ReselectAllCommand;
                // Skips the event and disposal when the same instance is assigned again, though
                // the callback above has already been added once more.
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_ReselectAllCommand = value;
                    // The literal name must match the property; renaming the property without this
                    // string would notify bindings under a stale name.
                    this.RaisePropertyChanged("ReselectAllCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    // A command without IDisposable is just released.
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Trace of a repeated assignment: setting A then B registers two callbacks and disposes A
        /// on the swap. At disposal the first callback nulls the slot and disposes B, and the
        /// second finds null stored and returns without raising another event.
        /// </summary>
        [System.ComponentModel.DisplayName("MoveToCplaneOrigin")]
        public System.Windows.Input.ICommand MoveToCplaneOriginCommand
        {
            get { return m_MoveToCplaneOriginCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { MoveToCplaneOriginCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_MoveToCplaneOriginCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_MoveToCplaneOriginCommand = value;
                    this.RaisePropertyChanged("MoveToCplaneOriginCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Assigning null clears the slot, raises the event and disposes the old command without
        /// registering a callback.
        /// </summary>
        [System.ComponentModel.DisplayName("MoveToWorldOrigin")]
        public System.Windows.Input.ICommand MoveToWorldOriginCommand
        {
            get { return m_MoveToWorldOriginCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { MoveToWorldOriginCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_MoveToWorldOriginCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_MoveToWorldOriginCommand = value;
                    this.RaisePropertyChanged("MoveToWorldOriginCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("MoveToTplaneOrigin")]
        public System.Windows.Input.ICommand MoveToTplaneOriginCommand
        {
            get { return m_MoveToTplaneOriginCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { MoveToTplaneOriginCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_MoveToTplaneOriginCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_MoveToTplaneOriginCommand = value;
                    this.RaisePropertyChanged("MoveToTplaneOriginCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// All command setters are private, so only this class fills these slots, and the base
        /// clears them only through the lambdas registered here.
        /// </summary>
        [System.ComponentModel.DisplayName("MoveToWCSOrigin")]
        public System.Windows.Input.ICommand MoveToWCSOriginCommand
        {
            get { return m_MoveToWCSOriginCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { MoveToWCSOriginCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_MoveToWCSOriginCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_MoveToWCSOriginCommand = value;
                    this.RaisePropertyChanged("MoveToWCSOriginCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("AlignWithCplaneAxes")]
        public System.Windows.Input.ICommand AlignWithCplaneAxesCommand
        {
            get { return m_AlignWithCplaneAxesCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { AlignWithCplaneAxesCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_AlignWithCplaneAxesCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_AlignWithCplaneAxesCommand = value;
                    this.RaisePropertyChanged("AlignWithCplaneAxesCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("AlignWithWorldAxes")]
        public System.Windows.Input.ICommand AlignWithWorldAxesCommand
        {
            get { return m_AlignWithWorldAxesCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { AlignWithWorldAxesCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_AlignWithWorldAxesCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_AlignWithWorldAxesCommand = value;
                    this.RaisePropertyChanged("AlignWithWorldAxesCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("AlignWithTplaneAxes")]
        public System.Windows.Input.ICommand AlignWithTplaneAxesCommand
        {
            get { return m_AlignWithTplaneAxesCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { AlignWithTplaneAxesCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_AlignWithTplaneAxesCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_AlignWithTplaneAxesCommand = value;
                    this.RaisePropertyChanged("AlignWithTplaneAxesCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("AlignWithWCSAxes")]
        public System.Windows.Input.ICommand AlignWithWCSAxesCommand
        {
            get { return m_AlignWithWCSAxesCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { AlignWithWCSAxesCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_AlignWithWCSAxesCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_AlignWithWCSAxesCommand = value;
                    this.RaisePropertyChanged("AlignWithWCSAxesCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("SelectColor")]
        public System.Windows.Input.ICommand SelectColorCommand
        {
            get { return m_SelectColorCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { SelectColorCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_SelectColorCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_SelectColorCommand = value;
                    this.RaisePropertyChanged("SelectColorCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        [System.ComponentModel.DisplayName("SelectLevel")]
        public System.Windows.Input.ICommand SelectLevelCommand
        {
            get { return m_SelectLevelCommand; }

            private set
            {
                if (value != null)
                    this.RegisterCommandDestroyer((p0) => { SelectLevelCommand = null; });
                System.Windows.Input.ICommand commandToDispose = m_SelectLevelCommand;
                if (!(ReferenceEquals(commandToDispose, value)))
                {
                    m_SelectLevelCommand = value;
                    this.RaisePropertyChanged("SelectLevelCommand");
                    System.IDisposable disposable = commandToDispose as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Option slots follow the command pattern with two differences. They call Dispose directly
        /// on the replaced view model instead of testing for IDisposable, and they register into
        /// the base's list rather than the multicast callback.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel IsCopy
        {
            get { return m_IsCopy; }

            private set
            {
                // The null guard matters here. The base walks its list with foreach while invoking
                // these lambdas with null, and only because a null assignment adds nothing does
                // that walk avoid a changed collection.
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { IsCopy = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_IsCopy;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_IsCopy = value;
                    this.RaisePropertyChanged("IsCopy");
                    // On the first assignment the old value is null and disposal is skipped.
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel IsSingle
        {
            get { return m_IsSingle; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { IsSingle = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_IsSingle;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_IsSingle = value;
                    this.RaisePropertyChanged("IsSingle");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel OnlyApplyLastTransform
        {
            get { return m_OnlyApplyLastTransform; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { OnlyApplyLastTransform = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_OnlyApplyLastTransform;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_OnlyApplyLastTransform = value;
                    this.RaisePropertyChanged("OnlyApplyLastTransform");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel BothDirections
        {
            get { return m_BothDirections; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { BothDirections = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_BothDirections;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_BothDirections = value;
                    this.RaisePropertyChanged("BothDirections");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel SetToGeometryWhenPlaced
        {
            get { return m_SetToGeometryWhenPlaced; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { SetToGeometryWhenPlaced = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_SetToGeometryWhenPlaced;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_SetToGeometryWhenPlaced = value;
                    this.RaisePropertyChanged("SetToGeometryWhenPlaced");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        /// <summary>
        /// Registered through RegisterIntDestroyer because its callback takes an
        /// EditableIntViewModel; the base stores it as a plain Delegate.
        /// </summary>
        public ManagedUI.Interop.EditableIntViewModel CopyCount
        {
            get { return m_CopyCount; }

            private set
            {
                if (value != null)
                    this.RegisterIntDestroyer((p0) => { CopyCount = null; });
                ManagedUI.Interop.EditableIntViewModel viewModelToDispose = m_CopyCount;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_CopyCount = value;
                    this.RaisePropertyChanged("CopyCount");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get { return m_UseNewAttributeLevel; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { UseNewAttributeLevel = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_UseNewAttributeLevel;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_UseNewAttributeLevel = value;
                    this.RaisePropertyChanged("UseNewAttributeLevel");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get { return m_UseNewAttributeColor; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { UseNewAttributeColor = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_UseNewAttributeColor;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_UseNewAttributeColor = value;
                    this.RaisePropertyChanged("UseNewAttributeColor");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        /// <summary>
        /// Same int pattern as CopyCount; this class does not link Level to SelectLevelCommand or
        /// UseNewAttributeLevel.
        /// </summary>
        public ManagedUI.Interop.EditableIntViewModel Level
        {
            get { return m_Level; }

            private set
            {
                if (value != null)
                    this.RegisterIntDestroyer((p0) => { Level = null; });
                ManagedUI.Interop.EditableIntViewModel viewModelToDispose = m_Level;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_Level = value;
                    this.RaisePropertyChanged("Level");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }
        /// <summary>
        /// The base invokes list callbacks in registration order, so option slots clear in the
        /// order they were assigned; repeated registrations run again harmlessly.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get { return m_SeparateByLevel; }

            private set
            {
                if (value != null)
                    this.RegisterBoolDestroyer((p0) => { SeparateByLevel = null; });
                ManagedUI.Interop.EditableBoolViewModel viewModelToDispose = m_SeparateByLevel;
                if (!(ReferenceEquals(viewModelToDispose, value)))
                {
                    m_SeparateByLevel = value;
                    this.RaisePropertyChanged("SeparateByLevel");
                    if (viewModelToDispose != null) viewModelToDispose.Dispose();
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the managed path does work here; a false flag goes straight to the base, which
            // ignores it.
            if (disposing)
            {
                // The finally ensures base.Dispose(true) runs even if the body throws. That base
                // call is where the callbacks clear every slot and the native handles are
                // released.
                try
                {
                    // The guard only makes the flag assignment idempotent; a second call still
                    // reaches base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
