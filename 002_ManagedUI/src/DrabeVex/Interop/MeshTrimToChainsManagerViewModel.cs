/*
 * Exposes the settings and actions of a native trim-to-chains manager to data binding. The
 * constructor wraps two native boolean fields and a native string field in editable view models
 * and creates an empty mesh collection. It also turns each native action, including focus
 * notifications for the mesh list and chain field, into a command. Every property goes through a
 * private setter that registers a null-assigning callback with the base class when given a
 * non-null value. A replace helper then raises PropertyChanged and disposes what was replaced, so
 * base teardown clears and disposes every property in one pass.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using QuameFen.MVVM;

namespace DrabeVex.Interop {
    public class MeshTrimToChainsManagerViewModel : DialogCommandViewModelBase {
        private bool m_IsDisposed;
        /// <summary>
        /// The three editable view models and the collection are disposed unconditionally through
        /// ReplaceViewModel whenever they are replaced.
        /// </summary>
        private EntityReferenceViewModelCollection m_TargetMeshes;
        private EditableBoolViewModel m_SplitMesh;
        private EditableBoolViewModel m_CreateCap;
        private EditableStringViewModel m_TargetChain;
        /// <summary>
        /// Each command field owns its command: replacing the property or tearing it down disposes
        /// the stored command if it implements IDisposable.
        /// </summary>
        private ICommand m_AddTargetMeshesCommand;
        private ICommand m_ReselectTargetMeshesCommand;
        private ICommand m_RemoveTargetMeshCommand;
        private ICommand m_ReverseTargetMeshCommand;
        private ICommand m_ReverseAllTargetMeshesCommand;
        private ICommand m_SelectTargetChainCommand;
        private ICommand m_TargetMeshesListGotFocusCommand;
        private ICommand m_TargetMeshesListLostFocusCommand;
        private ICommand m_TargetChainGotFocusCommand;
        private ICommand m_TargetChainLostFocusCommand;

        /// <summary>
        /// The editable wrappers take addresses from the constructor's nativeModel directly, so
        /// they keep pointers into that native object for their whole life. The command lambdas
        /// instead look up RawNativeModel each time they run.
        /// </summary>
        public unsafe MeshTrimToChainsManagerViewModel(IMeshTrimToChainsManager* nativeModel) : base(nativeModel) {
            // Starts empty; nothing in this class adds items to it.
            TargetMeshes = new EntityReferenceViewModelCollection();
            SplitMesh = new EditableBoolViewModel(&nativeModel->SplitMesh);
            CreateCap = new EditableBoolViewModel(&nativeModel->CreateCap);
            TargetChain = new EditableStringViewModel(nativeModel->TargetChain, 64);
            // No command passes its command parameter on; each one calls a parameterless native
            // method.
            AddTargetMeshesCommand = new ActionCommand(() => RawNativeModel->AddTargetMeshes());
            ReselectTargetMeshesCommand = new ActionCommand(() => RawNativeModel->ReselectTargetMeshes());
            RemoveTargetMeshCommand = new ActionCommand(() => RawNativeModel->RemoveTargetMesh());
            ReverseTargetMeshCommand = new ActionCommand(() => RawNativeModel->ReverseTargetMesh());
            ReverseAllTargetMeshesCommand = new ActionCommand(() => RawNativeModel->ReverseAllTargetMeshes());
            SelectTargetChainCommand = new ActionCommand(() => RawNativeModel->SelectTargetChain());
            TargetMeshesListGotFocusCommand = new ActionCommand(() => RawNativeModel->TargetMeshesListGotFocus());
            TargetMeshesListLostFocusCommand = new ActionCommand(() => RawNativeModel->TargetMeshesListLostFocus());
            TargetChainGotFocusCommand = new ActionCommand(() => RawNativeModel->TargetChainGotFocus());
            TargetChainLostFocusCommand = new ActionCommand(() => RawNativeModel->TargetChainLostFocus());
        }

        public EntityReferenceViewModelCollection TargetMeshes {
            get {
                return m_TargetMeshes;
            }
            // Uses the collection-typed registration, so the setter lands in the base
            // property-destroyer list. Base teardown invokes that list with null, and the null
            // reaches ReplaceViewModel, which disposes the collection.
            private set {
                if(value != null) {
                    RegisterCollectionDestroyer(collection => TargetMeshes = collection);
                }
                ReplaceViewModel(ref m_TargetMeshes, value, "TargetMeshes");
            }
        }

        public EditableBoolViewModel SplitMesh {
            get {
                return m_SplitMesh;
            }
            // Same pattern as the other properties, typed for EditableBoolViewModel. The typed
            // Register method only fixes the delegate type before it is stored as a plain
            // Delegate.
            private set {
                if(value != null) {
                    RegisterBoolDestroyer(viewModel => SplitMesh = viewModel);
                }
                ReplaceViewModel(ref m_SplitMesh, value, "SplitMesh");
            }
        }

        public EditableBoolViewModel CreateCap {
            get {
                return m_CreateCap;
            }
            private set {
                if(value != null) {
                    RegisterBoolDestroyer(viewModel => CreateCap = viewModel);
                }
                ReplaceViewModel(ref m_CreateCap, value, "CreateCap");
            }
        }

        public EditableStringViewModel TargetChain {
            get {
                return m_TargetChain;
            }
            private set {
                if(value != null) {
                    RegisterStringDestroyer(viewModel => TargetChain = viewModel);
                }
                ReplaceViewModel(ref m_TargetChain, value, "TargetChain");
            }
        }

        [DisplayName("AddTargetMeshes")]
        public ICommand AddTargetMeshesCommand {
            get {
                return m_AddTargetMeshesCommand;
            }
            // Command setters register through the multicast command destroyer rather than the
            // list. One null invocation therefore clears every command property of this class and
            // of DialogCommandViewModelBase together.
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => AddTargetMeshesCommand = command);
                }
                ReplaceCommand(ref m_AddTargetMeshesCommand, value, "AddTargetMeshesCommand");
            }
        }

        [DisplayName("ReselectTargetMeshes")]
        public ICommand ReselectTargetMeshesCommand {
            get {
                return m_ReselectTargetMeshesCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => ReselectTargetMeshesCommand = command);
                }
                ReplaceCommand(ref m_ReselectTargetMeshesCommand, value, "ReselectTargetMeshesCommand");
            }
        }

        [DisplayName("RemoveTargetMesh")]
        public ICommand RemoveTargetMeshCommand {
            get {
                return m_RemoveTargetMeshCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => RemoveTargetMeshCommand = command);
                }
                ReplaceCommand(ref m_RemoveTargetMeshCommand, value, "RemoveTargetMeshCommand");
            }
        }

        [DisplayName("ReverseTargetMesh")]
        public ICommand ReverseTargetMeshCommand {
            get {
                return m_ReverseTargetMeshCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => ReverseTargetMeshCommand = command);
                }
                ReplaceCommand(ref m_ReverseTargetMeshCommand, value, "ReverseTargetMeshCommand");
            }
        }

        [DisplayName("ReverseAllTargetMeshes")]
        public ICommand ReverseAllTargetMeshesCommand {
            get {
                return m_ReverseAllTargetMeshesCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => ReverseAllTargetMeshesCommand = command);
                }
                ReplaceCommand(ref m_ReverseAllTargetMeshesCommand, value, "ReverseAllTargetMeshesCommand");
            }
        }

        [DisplayName("SelectTargetChain")]
        public ICommand SelectTargetChainCommand {
            get {
                return m_SelectTargetChainCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => SelectTargetChainCommand = command);
                }
                ReplaceCommand(ref m_SelectTargetChainCommand, value, "SelectTargetChainCommand");
            }
        }

        /// <summary>
        /// Focus changes on the mesh list and the chain field are forwarded as commands, and no
        /// managed state is kept for them here.
        /// </summary>
        [DisplayName("TargetMeshesListGotFocus")]
        public ICommand TargetMeshesListGotFocusCommand {
            get {
                return m_TargetMeshesListGotFocusCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => TargetMeshesListGotFocusCommand = command);
                }
                ReplaceCommand(ref m_TargetMeshesListGotFocusCommand, value, "TargetMeshesListGotFocusCommand");
            }
        }

        [DisplayName("TargetMeshesListLostFocus")]
        public ICommand TargetMeshesListLostFocusCommand {
            get {
                return m_TargetMeshesListLostFocusCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => TargetMeshesListLostFocusCommand = command);
                }
                ReplaceCommand(ref m_TargetMeshesListLostFocusCommand, value, "TargetMeshesListLostFocusCommand");
            }
        }

        [DisplayName("TargetChainGotFocus")]
        public ICommand TargetChainGotFocusCommand {
            get {
                return m_TargetChainGotFocusCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => TargetChainGotFocusCommand = command);
                }
                ReplaceCommand(ref m_TargetChainGotFocusCommand, value, "TargetChainGotFocusCommand");
            }
        }

        [DisplayName("TargetChainLostFocus")]
        public ICommand TargetChainLostFocusCommand {
            get {
                return m_TargetChainLostFocusCommand;
            }
            private set {
                if(value != null) {
                    RegisterCommandDestroyer(command => TargetChainLostFocusCommand = command);
                }
                ReplaceCommand(ref m_TargetChainLostFocusCommand, value, "TargetChainLostFocusCommand");
            }
        }

        /// <summary>
        /// Stores the new view model, raises PropertyChanged for the given name, then disposes the
        /// previous one. The old value is cast straight to IDisposable, so every type kept through
        /// this helper must implement it; otherwise the cast throws after the field and
        /// notification have already changed. Passing the same reference does nothing, so a second
        /// null assignment during teardown cannot dispose twice. Example: SplitMesh A replaced by
        /// null stores null, notifies "SplitMesh", then disposes A.
        /// </summary>
        private void ReplaceViewModel<T>(ref T field, T value, string propertyName) where T : class {
            T oldViewModel = field;
            if(!ReferenceEquals(oldViewModel, value)) {
                field = value;
                RaisePropertyChanged(propertyName);
                if(oldViewModel != null) {
                    ((IDisposable)oldViewModel).Dispose();
                }
            }
        }

        /// <summary>
        /// The base class's helper of the same shape is private, so this class carries its own
        /// copy. Unlike ReplaceViewModel it tests for IDisposable with as, so a plain command is
        /// dropped without error.
        /// </summary>
        private void ReplaceCommand(ref ICommand field, ICommand value, string propertyName) {
            ICommand oldCommand = field;
            if(!ReferenceEquals(oldCommand, value)) {
                field = value;
                RaisePropertyChanged(propertyName);
                IDisposable disposable = oldCommand as IDisposable;
                if(disposable != null) {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Both branches reach base.Dispose through finally, so base teardown runs even if the
        /// managed part throws. In NativeViewModelBase only the disposing branch releases anything.
        /// </summary>
        protected override void Dispose(bool disposing_) {
            if(disposing_) {
                try {
                    if(!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(disposing_);
                }
            } else {
                // The non-disposing path has no managed work of its own and passes straight to the
                // base.
                try {
                } finally {
                    base.Dispose(disposing_);
                }
            }
        }
	}
}
