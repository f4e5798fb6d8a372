/*
 * Wraps a native trim-to-plane manager in a bindable dialog view model. The constructor builds one
 * child view model per editable native field (select method, two booleans, a plane name), an
 * entity reference collection, and one ActionCommand per native action. Each command reads
 * RawNativeModel when it executes and calls the matching native method; it does not capture the
 * constructor's pointer. Every property has a private setter that, when given a non-null value,
 * registers a write-back lambda with the base class. It then swaps the field, raises
 * PropertyChanged, and only then disposes the previous instance (commands only if they implement
 * IDisposable).
 */
namespace DrabeVex.Interop {
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using QuameFen.MVVM;

public class MeshTrimToPlaneManagerViewModel : DialogViewModel {
    /// <summary>
    /// Adds only a disposal flag to EditableEnumViewModel. String parsing, the AssignValue and
    /// EnterKey commands and the native handle cleanup all come from the base chain
    /// EditableEnumViewModel, EditableValueViewModel and ObservableViewModel.
    /// </summary>
    public class EditableSelectMethodViewModel : EditableEnumViewModel {
        private bool m_IsDisposed;
        /// <summary>
        /// nativeModel is the address of the SelectMethodAs field inside the parent's native
        /// manager, so this object points into memory owned by that manager and must not be used
        /// once the manager is gone.
        /// </summary>
        public unsafe EditableSelectMethodViewModel(IMeshTrimToPlaneManager.IEditableSelectMethod* nativeModel) : base(nativeModel) {
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // The flag is set only on the explicit path. The finalizer path goes straight to
            // base.Dispose(false), which passes down to ObservableViewModel, and that does
            // nothing, because it acts only when disposing is true.
            if ( disposing ) {
                try {
                    if ( !m_IsDisposed ) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    // The finally lets the base chain run even if the block above throws. With
                    // true it ends in ObservableViewModel, which invokes the combined command
                    // destroyer with null (clearing and disposing EnterKeyCommand and
                    // AssignValueCommand), runs the property destroyers and resets the native
                    // handle. It then disposes the observer handle and the native model handle, in
                    // that order.
                    base.Dispose(true);
                }
            }
            else {
                try {
                    ;
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
    /// <summary>
    /// Names the plane selection modes. EditableEnumViewModel.OnAssignValueCommand parses strings
    /// into this enum, so renaming a member breaks callers that pass the old name. Numeric strings
    /// parse too: "2" gives DynamicPlane.
    /// </summary>
    public enum SelectMethod : int {
        Line = 0,
        Entities = 1,
        DynamicPlane = 2,
        NamedPlane = 3,
    }
    #region Fields
    private bool m_IsDisposed;
    /// <summary>
    /// Backing fields for the child view models. Each is replaced only through its private setter,
    /// and that setter disposes the instance it replaces.
    /// </summary>
    private MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel m_SelectMethodAs;
    private EditableBoolViewModel m_CreateCap;
    private EditableBoolViewModel m_SplitMesh;
    private EditableStringViewModel m_PlaneName;
    private EntityReferenceViewModelCollection m_MeshEntityReferences;
    #endregion
    /// <summary>
    /// SelectMethodAs, CreateCap and SplitMesh receive the addresses of fields inside this native
    /// manager. PlaneName receives the PlaneName member's value together with a fixed 64. Each
    /// assignment goes through the private setter, so a register call runs for every child before
    /// any command exists.
    /// </summary>
    public unsafe MeshTrimToPlaneManagerViewModel(IMeshTrimToPlaneManager* nativeModel) : base(nativeModel) {
        SelectMethodAs = new EditableSelectMethodViewModel(&nativeModel->SelectMethodAs);
        CreateCap = new EditableBoolViewModel(&nativeModel->CreateCap);
        SplitMesh = new EditableBoolViewModel(&nativeModel->SplitMesh);
        PlaneName = new EditableStringViewModel(nativeModel->PlaneName, 64);
        // Built with no native pointer, unlike the other children.
        MeshEntityReferences = new EntityReferenceViewModelCollection();
        // Each lambda reads RawNativeModel when the command executes, not when the command is
        // built, so it always calls through the pointer the base class holds at that moment.
        RemoveTargetMeshCommand = new ActionCommand(() => RawNativeModel->RemoveTargetMesh());
        ReverseTargetMeshCommand = new ActionCommand(() => RawNativeModel->ReverseTargetMesh());
        ReverseAllCommand = new ActionCommand(() => RawNativeModel->ReverseAll());
        AddSelectionCommand = new ActionCommand(() => RawNativeModel->AddSelection());
        ReselectAllCommand = new ActionCommand(() => RawNativeModel->ReselectAll());
        PlaneByLineCommand = new ActionCommand(() => RawNativeModel->PlaneByLine());
        PlaneByEntitiesCommand = new ActionCommand(() => RawNativeModel->PlaneByEntities());
        NamedPlaneCommand = new ActionCommand(() => RawNativeModel->NamedPlane());
        DynamicPlaneCommand = new ActionCommand(() => RawNativeModel->DynamicPlane());
        PlaneNameGotFocusCommand = new ActionCommand(() => RawNativeModel->PlaneNameGotFocus());
        PlaneNameLostFocusCommand = new ActionCommand(() => RawNativeModel->PlaneNameLostFocus());
        ListGotFocusCommand = new ActionCommand(() => RawNativeModel->ListGotFocus());
        ListLostFocusCommand = new ActionCommand(() => RawNativeModel->ListLostFocus());
    }
    #region Properties
    public MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel SelectMethodAs {
        get {
            return m_SelectMethodAs;
        }
        // Registers, then swaps. A non-null value passes the base class a lambda that writes back
        // through this same setter, so calling that lambda with null clears the field, raises
        // PropertyChanged and disposes the current instance. A null value registers nothing, so
        // such a teardown call adds no new registration while it runs.
        private set {
            if (value != null) {
                RegisterSelectMethodPropertyDestroyer((MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel selectMethod) => SelectMethodAs = selectMethod);
            }
            MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel current = m_SelectMethodAs;
            // Assigning the instance already held skips both the notice and the dispose, so
            // setting a property to itself cannot destroy it.
            if (current != value) {
                MeshTrimToPlaneManagerViewModel.EditableSelectMethodViewModel previous = current;
                m_SelectMethodAs = value;
                RaisePropertyChanged("SelectMethodAs");
                // The old instance is disposed only after PropertyChanged, so handlers and
                // bindings reacting to the notice can still touch it. Disposing first would hand
                // them a torn-down object.
                if (previous != null) {
                    previous.Dispose();
                }
            }
            // Keeps this object reachable until the setter ends, so the finalizer cannot run while
            // the native-backed children are being swapped.
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Same register, swap, notify and dispose sequence as SelectMethodAs, but registered through
    /// RegisterBoolPropertyDestroyer.
    /// </summary>
    public EditableBoolViewModel CreateCap {
        get {
            return m_CreateCap;
        }
        private set {
            if (value != null) {
                RegisterBoolPropertyDestroyer((EditableBoolViewModel createCap) => CreateCap = createCap);
            }
            EditableBoolViewModel current = m_CreateCap;
            if (current != value) {
                EditableBoolViewModel previous = current;
                m_CreateCap = value;
                RaisePropertyChanged("CreateCap");
                if (previous != null) {
                    previous.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Built over the address of the native SplitMesh field. The setter matches CreateCap's.
    /// </summary>
    public EditableBoolViewModel SplitMesh {
        get {
            return m_SplitMesh;
        }
        private set {
            if (value != null) {
                RegisterBoolPropertyDestroyer((EditableBoolViewModel splitMesh) => SplitMesh = splitMesh);
            }
            EditableBoolViewModel current = m_SplitMesh;
            if (current != value) {
                EditableBoolViewModel previous = current;
                m_SplitMesh = value;
                RaisePropertyChanged("SplitMesh");
                if (previous != null) {
                    previous.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    public EditableStringViewModel PlaneName {
        get {
            return m_PlaneName;
        }
        private set {
            if (value != null) {
                // The string child registers through RegisterStringPropertyDestroyer; the rest of
                // the setter matches the others.
                RegisterStringPropertyDestroyer((EditableStringViewModel planeName) => PlaneName = planeName);
            }
            EditableStringViewModel current = m_PlaneName;
            if (current != value) {
                EditableStringViewModel previous = current;
                m_PlaneName = value;
                RaisePropertyChanged("PlaneName");
                if (previous != null) {
                    previous.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The collection has its own registration method. Swapping it disposes the previous collection
    /// after the notice, as with the child view models.
    /// </summary>
    public EntityReferenceViewModelCollection MeshEntityReferences {
        get {
            return m_MeshEntityReferences;
        }
        private set {
            if (value != null) {
                RegisterEntityReferencesPropertyDestroyer((EntityReferenceViewModelCollection references) => MeshEntityReferences = references);
            }
            EntityReferenceViewModelCollection current = m_MeshEntityReferences;
            if (current != value) {
                EntityReferenceViewModelCollection previous = current;
                m_MeshEntityReferences = value;
                RaisePropertyChanged("MeshEntityReferences");
                if (previous != null) {
                    previous.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    #endregion
    #region Commands
    /// <summary>
    /// Backing fields for the thirteen commands. Each is written only by its private setter.
    /// </summary>
    private ICommand m_RemoveTargetMeshCommand;
    private ICommand m_ReverseTargetMeshCommand;
    private ICommand m_ReverseAllCommand;
    private ICommand m_AddSelectionCommand;
    private ICommand m_ReselectAllCommand;
    private ICommand m_PlaneByLineCommand;
    private ICommand m_PlaneByEntitiesCommand;
    private ICommand m_NamedPlaneCommand;
    private ICommand m_DynamicPlaneCommand;
    private ICommand m_PlaneNameGotFocusCommand;
    private ICommand m_PlaneNameLostFocusCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    [DisplayName("RemoveTargetMesh")] public ICommand RemoveTargetMeshCommand {
        get {
            return m_RemoveTargetMeshCommand;
        }
        private set {
            // Every command property registers through the one RegisterCommandDestroyer method,
            // unlike the per-type registration methods the child view model properties use.
            if (value != null) {
                RegisterCommandDestroyer(command => RemoveTargetMeshCommand = command);
            }
            // impl_action keeps the old command so it can be disposed after the new one is stored
            // and announced.
            ICommand impl_action = (ICommand)m_RemoveTargetMeshCommand;
            if (impl_action != value) {
                m_RemoveTargetMeshCommand = value;
                RaisePropertyChanged("RemoveTargetMeshCommand");
                // ActionCommand instances are disposed only if they implement IDisposable. Any
                // other ICommand is simply dropped.
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Forwards to the native ReverseTargetMesh; the setter sequence is the same as
    /// RemoveTargetMeshCommand's.
    /// </summary>
    [DisplayName("ReverseTargetMesh")] public ICommand ReverseTargetMeshCommand {
        get {
            return m_ReverseTargetMeshCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => ReverseTargetMeshCommand = command);
            }
            ICommand impl_action = (ICommand)m_ReverseTargetMeshCommand;
            if (impl_action != value) {
                m_ReverseTargetMeshCommand = value;
                RaisePropertyChanged("ReverseTargetMeshCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("ReverseAll")] public ICommand ReverseAllCommand {
        get {
            return m_ReverseAllCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => ReverseAllCommand = command);
            }
            ICommand impl_action = (ICommand)m_ReverseAllCommand;
            if (impl_action != value) {
                m_ReverseAllCommand = value;
                RaisePropertyChanged("ReverseAllCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// AddSelection and ReselectAll forward to the native methods of the same names, each resolving
    /// RawNativeModel at execution time.
    /// </summary>
    [DisplayName("AddSelection")] public ICommand AddSelectionCommand {
        get {
            return m_AddSelectionCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => AddSelectionCommand = command);
            }
            ICommand impl_action = (ICommand)m_AddSelectionCommand;
            if (impl_action != value) {
                m_AddSelectionCommand = value;
                RaisePropertyChanged("AddSelectionCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("ReselectAll")] public ICommand ReselectAllCommand {
        get {
            return m_ReselectAllCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => ReselectAllCommand = command);
            }
            ICommand impl_action = (ICommand)m_ReselectAllCommand;
            if (impl_action != value) {
                m_ReselectAllCommand = value;
                RaisePropertyChanged("ReselectAllCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The four plane commands (PlaneByLine, PlaneByEntities, NamedPlane, DynamicPlane) each call
    /// the native method of the same name.
    /// </summary>
    [DisplayName("PlaneByLine")] public ICommand PlaneByLineCommand {
        get {
            return m_PlaneByLineCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => PlaneByLineCommand = command);
            }
            ICommand impl_action = (ICommand)m_PlaneByLineCommand;
            if (impl_action != value) {
                m_PlaneByLineCommand = value;
                RaisePropertyChanged("PlaneByLineCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("PlaneByEntities")] public ICommand PlaneByEntitiesCommand {
        get {
            return m_PlaneByEntitiesCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => PlaneByEntitiesCommand = command);
            }
            ICommand impl_action = (ICommand)m_PlaneByEntitiesCommand;
            if (impl_action != value) {
                m_PlaneByEntitiesCommand = value;
                RaisePropertyChanged("PlaneByEntitiesCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("NamedPlane")] public ICommand NamedPlaneCommand {
        get {
            return m_NamedPlaneCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => NamedPlaneCommand = command);
            }
            ICommand impl_action = (ICommand)m_NamedPlaneCommand;
            if (impl_action != value) {
                m_NamedPlaneCommand = value;
                RaisePropertyChanged("NamedPlaneCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("DynamicPlane")] public ICommand DynamicPlaneCommand {
        get {
            return m_DynamicPlaneCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => DynamicPlaneCommand = command);
            }
            ICommand impl_action = (ICommand)m_DynamicPlaneCommand;
            if (impl_action != value) {
                m_DynamicPlaneCommand = value;
                RaisePropertyChanged("DynamicPlaneCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The four focus commands pass got-focus and lost-focus notices for the plane name and for the
    /// list to the native manager.
    /// </summary>
    [DisplayName("PlaneNameGotFocus")] public ICommand PlaneNameGotFocusCommand {
        get {
            return m_PlaneNameGotFocusCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => PlaneNameGotFocusCommand = command);
            }
            ICommand impl_action = (ICommand)m_PlaneNameGotFocusCommand;
            if (impl_action != value) {
                m_PlaneNameGotFocusCommand = value;
                RaisePropertyChanged("PlaneNameGotFocusCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("PlaneNameLostFocus")] public ICommand PlaneNameLostFocusCommand {
        get {
            return m_PlaneNameLostFocusCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => PlaneNameLostFocusCommand = command);
            }
            ICommand impl_action = (ICommand)m_PlaneNameLostFocusCommand;
            if (impl_action != value) {
                m_PlaneNameLostFocusCommand = value;
                RaisePropertyChanged("PlaneNameLostFocusCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("ListGotFocus")] public ICommand ListGotFocusCommand {
        get {
            return m_ListGotFocusCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => ListGotFocusCommand = command);
            }
            ICommand impl_action = (ICommand)m_ListGotFocusCommand;
            if (impl_action != value) {
                m_ListGotFocusCommand = value;
                RaisePropertyChanged("ListGotFocusCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    [DisplayName("ListLostFocus")] public ICommand ListLostFocusCommand {
        get {
            return m_ListLostFocusCommand;
        }
        private set {
            if (value != null) {
                RegisterCommandDestroyer(command => ListLostFocusCommand = command);
            }
            ICommand impl_action = (ICommand)m_ListLostFocusCommand;
            if (impl_action != value) {
                m_ListLostFocusCommand = value;
                RaisePropertyChanged("ListLostFocusCommand");
                IDisposable impl_dispose = impl_action as IDisposable;
                if (impl_dispose != null) {
                    impl_dispose.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    #endregion
    #region Methods
    /// <summary>
    ///     Disposes this 'MeshTrimToPlaneManagerViewModel'.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // Only the explicit path sets the flag. base.Dispose runs in the finally on either path,
        // so the base class's cleanup happens even if the flag code throws.
        if ( disposing ) {
            try {
                if ( !m_IsDisposed ) {
                    m_IsDisposed = true;
                }
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            // The finalizer path has nothing of its own to release and defers wholly to
            // base.Dispose(false).
            try {
                ;
            }
            finally {
                base.Dispose(false);
            }
        }
    }
    #endregion
}
}
