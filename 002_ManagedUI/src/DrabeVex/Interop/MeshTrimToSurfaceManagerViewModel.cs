/*
 * Exposes the trim-to-surface manager's editable settings and actions to the UI, on top of the
 * dialog commands inherited from the base class. The constructor wraps two native bool fields by
 * address and the native tool-name field in editable view models. It also creates an empty entity
 * reference collection and builds ten commands that forward to methods on the native manager.
 * Every property setter registers itself with the base class, so base disposal can set each
 * property to null. View models register through the matching Register method and commands through
 * RegisterCommandDestroyer. Each null assignment raises PropertyChanged and disposes the previous
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public class MeshTrimToSurfaceManagerViewModel : MeshTrimToSurfaceDialogViewModelBase
    {
        /// <summary>
        /// Set only by ReleaseResources during disposal.
        /// </summary>
        private bool m_IsDisposed;
        private EditableBoolViewModel m_CreateCap;
        private EditableBoolViewModel m_SplitMesh;
        private EditableStringViewModel m_TrimToolName;
        private EntityReferenceViewModelCollection m_MeshEntityReferences;
        private ICommand m_RemoveTargetMeshCommand;
        private ICommand m_ReverseTargetMeshCommand;
        private ICommand m_ReverseAllCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_TrimToolCommand;
        private ICommand m_TrimToolGotFocusCommand;
        private ICommand m_TrimToolLostFocusCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

        /// <summary>
        /// The base constructor runs first, so its destroyer list exists before the assignments
        /// below call the Register methods through the setters.
        /// </summary>
        public unsafe MeshTrimToSurfaceManagerViewModel(IMeshTrimToSurfaceManager* nativeModel) : base(nativeModel)
        {
            // Passes the address of each native bool field rather than a copy of its current
            // value.
            CreateCap = new EditableBoolViewModel(&nativeModel->CreateCap);
            SplitMesh = new EditableBoolViewModel(&nativeModel->SplitMesh);
            TrimToolName = new EditableStringViewModel(nativeModel->TrimToolName, 64);
            // Starts empty; nothing in this constructor fills it from the native model.
            MeshEntityReferences = new EntityReferenceViewModelCollection();
            // Each command lambda dereferences RawNativeModel at execution time and calls the
            // native method of the same name, with no arguments.
            RemoveTargetMeshCommand = new ActionCommand(() => RawNativeModel->RemoveTargetMesh());
            ReverseTargetMeshCommand = new ActionCommand(() => RawNativeModel->ReverseTargetMesh());
            ReverseAllCommand = new ActionCommand(() => RawNativeModel->ReverseAll());
            AddSelectionCommand = new ActionCommand(() => RawNativeModel->AddSelection());
            ReselectAllCommand = new ActionCommand(() => RawNativeModel->ReselectAll());
            TrimToolCommand = new ActionCommand(() => RawNativeModel->TrimTool());
            // These four commands take no arguments and pass nothing back; any effect of a focus
            // change is decided by the native manager.
            TrimToolGotFocusCommand = new ActionCommand(() => RawNativeModel->TrimToolGotFocus());
            TrimToolLostFocusCommand = new ActionCommand(() => RawNativeModel->TrimToolLostFocus());
            ListGotFocusCommand = new ActionCommand(() => RawNativeModel->ListGotFocus());
            ListLostFocusCommand = new ActionCommand(() => RawNativeModel->ListLostFocus());
        }

        /// <summary>
        /// Only marks this instance disposed. The wrapped view models and commands are released
        /// afterwards by the base class, through the destroyers each setter registered.
        /// </summary>
        private void ReleaseResources()
        {
            m_IsDisposed = true;
        }

        public EditableBoolViewModel CreateCap
        {
            get
            {
                return m_CreateCap;
            }
            // Unlike the command setters, this one disposes the old value directly rather than
            // through an IDisposable cast, because EditableBoolViewModel exposes Dispose itself.
            private set
            {
                // RegisterEditableBool adds this setter to the base list that disposal calls with
                // null; a null assignment skips registration, so disposal adds no entry.
                if (value != null)
                {
                    RegisterEditableBool(viewModel => CreateCap = viewModel);
                }
                EditableBoolViewModel oldValue = m_CreateCap;
                // Reference comparison: assigning the current instance again does nothing, and
                // assigning null disposes the current instance after notifying.
                if (oldValue != value)
                {
                    m_CreateCap = value;
                    // PropertyChanged is raised before the old value is disposed, so bindings move
                    // to the new value before the old one is torn down.
                    RaisePropertyChanged("CreateCap");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        public EditableBoolViewModel SplitMesh
        {
            get
            {
                return m_SplitMesh;
            }
            // Same pattern as CreateCap, registered through RegisterEditableBool.
            private set
            {
                if (value != null)
                {
                    RegisterEditableBool(viewModel => SplitMesh = viewModel);
                }
                EditableBoolViewModel oldValue = m_SplitMesh;
                if (oldValue != value)
                {
                    m_SplitMesh = value;
                    RaisePropertyChanged("SplitMesh");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        public EditableStringViewModel TrimToolName
        {
            get
            {
                return m_TrimToolName;
            }
            // Registered through RegisterEditableString; otherwise it keeps the same swap, notify
            // and dispose order as CreateCap.
            private set
            {
                if (value != null)
                {
                    RegisterEditableString(viewModel => TrimToolName = viewModel);
                }
                EditableStringViewModel oldValue = m_TrimToolName;
                if (oldValue != value)
                {
                    m_TrimToolName = value;
                    RaisePropertyChanged("TrimToolName");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        public EntityReferenceViewModelCollection MeshEntityReferences
        {
            get
            {
                return m_MeshEntityReferences;
            }
            // Registered through RegisterEntityReferences; when disposal sets this to null, the
            // collection created in the constructor is disposed.
            private set
            {
                if (value != null)
                {
                    RegisterEntityReferences(collection => MeshEntityReferences = collection);
                }
                EntityReferenceViewModelCollection oldValue = m_MeshEntityReferences;
                if (oldValue != value)
                {
                    m_MeshEntityReferences = value;
                    RaisePropertyChanged("MeshEntityReferences");
                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the base class commands, these have no Browsable(false), so a property grid lists
        /// them under their DisplayName.
        /// </summary>
        [DisplayName("RemoveTargetMesh")]
        public ICommand RemoveTargetMeshCommand
        {
            get
            {
                return m_RemoveTargetMeshCommand;
            }
            // RegisterCommandDestroyer combines this setter into one multicast delegate. Disposal
            // calls that delegate once with null, which clears every command in registration
            // order.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RemoveTargetMeshCommand = command);
                }
                ICommand oldCommand = m_RemoveTargetMeshCommand;
                if (oldCommand != value)
                {
                    m_RemoveTargetMeshCommand = value;
                    RaisePropertyChanged("RemoveTargetMeshCommand");
                    // Disposed only when the old command implements IDisposable; otherwise it is
                    // just dropped.
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same register, swap, notify and dispose pattern as RemoveTargetMeshCommand.
        /// </summary>
        [DisplayName("ReverseTargetMesh")]
        public ICommand ReverseTargetMeshCommand
        {
            get
            {
                return m_ReverseTargetMeshCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReverseTargetMeshCommand = command);
                }
                ICommand oldCommand = m_ReverseTargetMeshCommand;
                if (oldCommand != value)
                {
                    m_ReverseTargetMeshCommand = value;
                    RaisePropertyChanged("ReverseTargetMeshCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// All ten command setters in this class differ only in their field and property name.
        /// </summary>
        [DisplayName("ReverseAll")]
        public ICommand ReverseAllCommand
        {
            get
            {
                return m_ReverseAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReverseAllCommand = command);
                }
                ICommand oldCommand = m_ReverseAllCommand;
                if (oldCommand != value)
                {
                    m_ReverseAllCommand = value;
                    RaisePropertyChanged("ReverseAllCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AddSelectionCommand = command);
                }
                ICommand oldCommand = m_AddSelectionCommand;
                if (oldCommand != value)
                {
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectAllCommand = command);
                }
                ICommand oldCommand = m_ReselectAllCommand;
                if (oldCommand != value)
                {
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("TrimTool")]
        public ICommand TrimToolCommand
        {
            get
            {
                return m_TrimToolCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TrimToolCommand = command);
                }
                ICommand oldCommand = m_TrimToolCommand;
                if (oldCommand != value)
                {
                    m_TrimToolCommand = value;
                    RaisePropertyChanged("TrimToolCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("TrimToolGotFocus")]
        public ICommand TrimToolGotFocusCommand
        {
            get
            {
                return m_TrimToolGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TrimToolGotFocusCommand = command);
                }
                ICommand oldCommand = m_TrimToolGotFocusCommand;
                if (oldCommand != value)
                {
                    m_TrimToolGotFocusCommand = value;
                    RaisePropertyChanged("TrimToolGotFocusCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("TrimToolLostFocus")]
        public ICommand TrimToolLostFocusCommand
        {
            get
            {
                return m_TrimToolLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TrimToolLostFocusCommand = command);
                }
                ICommand oldCommand = m_TrimToolLostFocusCommand;
                if (oldCommand != value)
                {
                    m_TrimToolLostFocusCommand = value;
                    RaisePropertyChanged("TrimToolLostFocusCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListGotFocusCommand = command);
                }
                ICommand oldCommand = m_ListGotFocusCommand;
                if (oldCommand != value)
                {
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListLostFocusCommand = command);
                }
                ICommand oldCommand = m_ListLostFocusCommand;
                if (oldCommand != value)
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable disposable = oldCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// With disposing true, this class's flag is set first. base.Dispose(true) runs in a
        /// finally block, so the base cleanup still happens if the first step throws: the
        /// destroyers, the native reset and the handle disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false only the base is called, and it does nothing in that case.
                base.Dispose(false);
            }
        }
    }
}
