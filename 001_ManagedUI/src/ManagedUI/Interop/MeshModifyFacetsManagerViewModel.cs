/*
 * Wraps native editable-model pointers in disposable handles and builds a view-model hierarchy
 * over them for the mesh modify-facets tool. Each handle class keeps one block from NativeBlock
 * and frees it on either Dispose or finalization. After every read through the block it calls
 * GC.KeepAlive, so the finalizer cannot free the block in the middle of a call.
 * NativeViewModelBase7 collects per-property destroyer delegates, and its Dispose runs them in
 * registration order before releasing the observer and model handles. EditableViewModelBase and
 * EditableEnumViewModel3 add commands, value collections and enum parsing, and
 * MeshModifyFacetsManagerViewModel wires each native field to a child view model, registering a
 * destroyer right after creating it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DrabeVex.ViewModels;

public sealed unsafe partial class NativeModelHandle12 : IDisposable
{
    /// <summary>
    /// Block from NativeBlock.New; GetNativeModel and op_MemberSelection read its first
    /// pointer-sized slot as the editable model pointer.
    /// </summary>
    private NativeInterop.NativeRecord42* pPtr;

    public NativeModelHandle12( IMeshModifyFacetsManager.IEditableOperationType* target )
    {
        // The target pointer goes to NativeBlock.New along with the record type; the handle keeps
        // only the returned block.
        pPtr = NativeBlock.New<NativeInterop.NativeRecord42>( target );
    }

    private void Destroy()
    {
        NativeBlock.Free( ref pPtr );
    }

    private void FinalizeNative()
    {
        NativeBlock.Free( ref pPtr );
    }

    public IMeshModifyFacetsManager.IEditableOperationType* GetNativeModel()
    {
        // Reinterprets the block start as a pointer to a model pointer and loads it; the KeepAlive
        // below keeps this handle reachable until the load is done, so the finalizer cannot free
        // pPtr underneath it.
        IMeshModifyFacetsManager.IEditableOperationType* ief_return_value = *(IMeshModifyFacetsManager.IEditableOperationType**)pPtr;
        GC.KeepAlive( this );
        return ief_return_value;
    }

    /// <summary>
    /// Performs the same read as GetNativeModel under a second name.
    /// </summary>
    [SpecialName]
    public IMeshModifyFacetsManager.IEditableOperationType* op_MemberSelection()
    {
        IMeshModifyFacetsManager.IEditableOperationType* ief_return_value = *(IMeshModifyFacetsManager.IEditableOperationType**)pPtr;
        GC.KeepAlive( this );
        return ief_return_value;
    }

    public void reset()
    {
        // Passes the block by value to Module1.ResetNativeModel, so pPtr itself is unchanged and
        // Dispose still hands it to NativeBlock.Free.
        Module1.ResetNativeModel( pPtr );
        GC.KeepAlive( this );
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose( bool disposing )
    {
        // Both branches release the block with NativeBlock.Free, so explicit disposal and
        // finalization end the same way.
        if ( disposing )
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    ~NativeModelHandle12()
    {
        // Runs only if Dispose() has not already suppressed finalization.
        Dispose( false );
        GC.KeepAlive( this );
    }

    public void Dispose()
    {
        Dispose( true );
        // Stops the finalizer, so the block does not reach NativeBlock.Free a second time.
        GC.SuppressFinalize( this );
        GC.KeepAlive( this );
    }
}

public sealed unsafe partial class NativeObserverHandle9 : IDisposable
{
    /// <summary>
    /// Observer block created with no target; this class exposes no read of it, only reset and
    /// disposal.
    /// </summary>
    private NativeInterop.Blob16N42* pPtr;

    /// <summary>
    /// The CAD core stand-in sends no change notices, so the block holds no observer yet.
    /// </summary>
    public NativeObserverHandle9()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N42>( null );
    }

    private void Destroy()
    {
        NativeBlock.Free( ref pPtr );
    }

    private void FinalizeNative()
    {
        NativeBlock.Free( ref pPtr );
    }

    public void reset()
    {
        // Passes the block to Module1.ResetModelObserver; the block stays owned by this handle
        // until Dispose.
        Module1.ResetModelObserver( pPtr );
        GC.KeepAlive( this );
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose( bool disposing )
    {
        if ( disposing )
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    ~NativeObserverHandle9()
    {
        Dispose( false );
        GC.KeepAlive( this );
    }

    public void Dispose()
    {
        Dispose( true );
        GC.SuppressFinalize( this );
        GC.KeepAlive( this );
    }
}

public sealed unsafe partial class NativeValueHandle : IDisposable
{
    /// <summary>
    /// Observer block for one value collection; op_MemberSelection reads its first slot as a
    /// NativeCollectionObserver pointer, which EditableViewModelBase hands to DetachValueObserver.
    /// </summary>
    private NativeInterop.Blob16N06* pPtr;

    /// <summary>
    /// The CAD core stand-in sends no change notices, so the block holds no observer yet.
    /// </summary>
    public NativeValueHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N06>( null );
    }

    private void Destroy()
    {
        NativeBlock.Free( ref pPtr );
    }

    private void FinalizeNative()
    {
        NativeBlock.Free( ref pPtr );
    }

    [SpecialName]
    public ManagedUI.Interop.NativeCollectionObserver* op_MemberSelection()
    {
        // Loads the observer pointer from the block start; KeepAlive keeps the handle alive
        // through the load.
        ManagedUI.Interop.NativeCollectionObserver* ief_return_value = *(ManagedUI.Interop.NativeCollectionObserver**)pPtr;
        GC.KeepAlive( this );
        return ief_return_value;
    }

    public void reset()
    {
        // DestroyObservers calls this right after DetachValueObserver on the same handle; pPtr is
        // unchanged and is still freed on Dispose.
        Module1.ResetValueObserver( pPtr );
        GC.KeepAlive( this );
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose( bool disposing )
    {
        if ( disposing )
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    ~NativeValueHandle()
    {
        Dispose( false );
        GC.KeepAlive( this );
    }

    public void Dispose()
    {
        Dispose( true );
        GC.SuppressFinalize( this );
        GC.KeepAlive( this );
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public unsafe partial class NativeViewModelBase7 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove replace it with a newly combined
        /// delegate instead of changing it in place.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Owns the model handle; Dispose(true) disposes it last, after the destroyers and the
        /// observer handle.
        /// </summary>
        protected readonly NativeModelHandle12 m_spNativeModel;

        protected IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly NativeObserverHandle9 m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate of registered destroyers, invoked in registration order by
        /// DestroyViewModel.
        /// </summary>
        private Action m_PropertyDestroyer;

        public unsafe NativeViewModelBase7( IMeshModifyFacetsManager.IEditableOperationType* nativeModel )
        {
            // Model handle first, then an observer handle with no target; Dispose releases them in
            // the reverse order.
            m_spNativeModel = new NativeModelHandle12( nativeModel );
            m_spModelObserver = new NativeObserverHandle9();
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized add and remove lock on this instance, so two concurrent subscriptions
            // cannot both read the old delegate and lose one handler.
            [MethodImpl( MethodImplOptions.Synchronized )]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine( m_PropertyChanged, value );
                GC.KeepAlive( this );
            }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove( m_PropertyChanged, value );
                GC.KeepAlive( this );
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged( object value0, PropertyChangedEventArgs value1 )
        {
            // Copying to a local means a remove on another thread after the null check cannot turn
            // the call into a null invocation.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if ( handler != null )
            {
                handler( value0, value1 );
            }
        }

        public virtual void RaisePropertyChanged( string propertyName )
        {
            // Always passes this as the sender, so listeners see the view model, not the caller.
            raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl( MethodImplOptions.Synchronized )]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine( m_ErrorsChanged, value );
                GC.KeepAlive( this );
            }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove( m_ErrorsChanged, value );
                GC.KeepAlive( this );
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged( object value0, DataErrorsChangedEventArgs value1 )
        {
            // Same local-copy pattern as raise_PropertyChanged, for the same reason.
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if ( handler != null )
            {
                handler( value0, value1 );
            }
        }

        public void RaiseErrorsChanged( string propertyName )
        {
            raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
        }

        public bool IsInvalid
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
        }

        /// <summary>
        /// Hidden from property grids, which the ExpandableObjectConverter on this class otherwise
        /// lets users expand.
        /// </summary>
        [Browsable( false )]
        public IMeshModifyFacetsManager.IEditableOperationType* RawNativeModel
        {
            get
            {
                // Reads through the model handle on every access, so callers get the pointer the
                // block holds now, not a cached copy.
                IMeshModifyFacetsManager.IEditableOperationType* ief_return_value = m_spNativeModel.GetNativeModel();
                GC.KeepAlive( this );
                return ief_return_value;
            }
        }

        protected void RegisterPropertyDestroyer( Action destroyer )
        {
            // Skips a delegate equal to one already in the list; delegates compare equal when
            // target and method match, so registering DestroyEnterKeyCommandProperty twice on one
            // instance leaves a single entry.
            if ( m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1 )
            {
                m_PropertyDestroyer = (Action)Delegate.Combine( m_PropertyDestroyer, destroyer );
            }

            GC.KeepAlive( this );
        }

        /// <summary>
        /// Runs every registered property destroyer once: each clears its property and disposes the
        /// old value.
        /// </summary>
        private void DestroyViewModel()
        {
            // Detaches the list before invoking it, so a second call finds null and runs nothing,
            // and a destroyer that registers a new delegate does not have it run in this pass.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            // Multicast invocation stops at the first destroyer that throws; the later ones are
            // skipped, but the finally blocks in Dispose still release both handles.
            destroyer?.Invoke();
            if ( !m_IsDisposed )
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( bool disposing )
        {
            // With disposing false nothing is released here; the two handles have finalizers of
            // their own.
            if ( disposing )
            {
                try
                {
                    // Destroyers run first, while the model and observer handles are still live.
                    DestroyViewModel();
                }
                finally
                {
                    // Nested finally blocks make the observer handle and then the model handle get
                    // disposed, even if a destroyer or the observer disposal throws.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose( true );
            // Suppresses only this object's finalizer; the two handles keep theirs until they are
            // disposed.
            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }
    }

    [DebuggerDisplay( "{DebuggerDisplay,nq}" )]
    public abstract class EditableViewModelBase : NativeViewModelBase7, IDisposable
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; it guards only
        /// DestroyObservers.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private MeshModifyFacetsManagerViewModel.OperationType m_Value;

        private ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> m_StandardValues;

        private ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> m_RecentValues;

        /// <summary>
        /// Observer handles for StandardValues and RecentValues; DestroyObservers detaches them
        /// before Dispose frees them.
        /// </summary>
        private readonly NativeValueHandle m_spStandardValuesObserver;

        private readonly NativeValueHandle m_spRecentValuesObserver;

        protected unsafe EditableViewModelBase( IMeshModifyFacetsManager.IEditableOperationType* nativeModel ) : base( nativeModel )
        {
            m_spStandardValuesObserver = new NativeValueHandle();
            m_spRecentValuesObserver = new NativeValueHandle();
            // The collections start empty; AddCollectionValue and RemoveCollectionValue are the
            // hooks that turn native records into entries.
            m_StandardValues = new ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType>();
            m_RecentValues = new ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType>();
            // The lambda reads RawNativeModel when the command runs, not now, so EnterKey is
            // called on whatever pointer the model handle holds at that moment.
            m_EnterKeyCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->EnterKey() );
            RegisterPropertyDestroyer( DestroyEnterKeyCommandProperty );
            m_DeleteCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->Delete() );
        }

        /// <summary>
        /// Subclasses convert the native record into an OperationType and add it;
        /// EditableEnumViewModel3 casts the record's Target value directly.
        /// </summary>
        protected abstract unsafe void AddCollectionValue( ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> collection,
            NativeInterop.NativeRecord78* spValue );

        protected abstract unsafe void RemoveCollectionValue( ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> collection,
            NativeInterop.NativeRecord78* spValue );

        private unsafe void DestroyObservers()
        {
            // Returns early on a second call, so the observers are not detached twice.
            if ( m_IsDisposed )
            {
                return;
            }
            // Detaches the standard-values observer before resetting its handle; the recent-values
            // pair follows in the same order.
            global::Module1.DetachValueObserver( m_spStandardValuesObserver.op_MemberSelection() );
            m_spStandardValuesObserver.reset();
            global::Module1.DetachValueObserver( m_spRecentValuesObserver.op_MemberSelection() );
            m_spRecentValuesObserver.reset();
            if ( !m_IsDisposed )
            {
                m_IsDisposed = true;
            }
        }

        [Category( "EditableValue" )]
        [DisplayName( "EnterKeyCommand" )]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a destroyer is running before listeners hear about the change.
            m_InPropertyDestroyer = true;
            ICommand val = m_EnterKeyCommand;
            // Clearing the field before the notification means a listener that reads
            // EnterKeyCommand sees null; the old command is disposed only after listeners have
            // been told.
            m_EnterKeyCommand = null;
            RaisePropertyChanged( "EnterKeyCommand" );
            // Commands that do not implement IDisposable are simply dropped.
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        [DisplayName( "DeleteCommand" )]
        [Category( "EditableValue" )]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Plain field with no change notification; EditableEnumViewModel3 overrides it with its
        /// own storage, so m_Value is not used through that subclass.
        /// </summary>
        [Category( "EditableValue" )]
        public virtual MeshModifyFacetsManagerViewModel.OperationType Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// These flags are plain auto-properties; setting them raises no PropertyChanged.
        /// </summary>
        [Category( "EditableValue" )]
        public bool IsEnabled
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool IsReadOnly
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool IsHardLocked
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool IsSoftLocked
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool HasSyntaxError
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool HasValue
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        /// <summary>
        /// The setter swaps the collection reference, raises nothing and leaves the observer
        /// handles as they are.
        /// </summary>
        [Category( "EditableValue" )]
        public ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }

        [Category( "EditableValue" )]
        public bool UseRecentValues
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get;
            [param: MarshalAs( UnmanagedType.U1 )]
            set;
        }

        [Category( "EditableValue" )]
        public ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }

        protected virtual string DebuggerDisplay
        {
            get
            {
                // Reads the virtual Value, so a subclass override is used; a Value of Repair
                // displays as "{Repair}".
                MeshModifyFacetsManagerViewModel.OperationType arg = Value;
                string result = "{" + arg.ToString() + "}";
                GC.KeepAlive( this );
                return result;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Observers are detached first, while their handles still hold their blocks.
                    DestroyObservers();
                }
                finally
                {
                    try
                    {
                        // The base then runs the destroyers and frees the model observer and model
                        // handles; the two value handles are disposed last, each in its own
                        // finally, so one failure does not skip the other.
                        base.Dispose( true );
                    }
                    finally
                    {
                        try
                        {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                // Only the base is called, and it releases nothing for false; the value handles
                // rely on their own finalizers.
                base.Dispose( false );
            }
        }
    }

    public partial class EditableEnumViewModel3 : EditableViewModelBase
    {
        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        public unsafe EditableEnumViewModel3( IMeshModifyFacetsManager.IEditableOperationType* nativeModel ) : base( nativeModel )
        {
            // Registered after the base constructor's EnterKey destroyer, so DestroyViewModel
            // clears EnterKeyCommand before AssignValueCommand.
            m_AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand( OnAssignValueCommand );
            RegisterPropertyDestroyer( DestroyAssignValueCommandProperty );
        }

        /// <summary>
        /// Hidden from property grids.
        /// </summary>
        [DisplayName( "AssignValueCommand" )]
        [Browsable( false )]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand val = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged( "AssignValueCommand" );
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        /// <summary>
        /// Auto-property with its own backing store, so the base m_Value is left untouched and
        /// setting it raises no change.
        /// </summary>
        public override MeshModifyFacetsManagerViewModel.OperationType Value
        {
            get;
            set;
        }

        private void OnAssignValueCommand( string value )
        {
            // ((OperationType)0).GetType() is typeof(OperationType). Enum.Parse is case-sensitive
            // here: "Repair" gives 3 and "repair" throws ArgumentException. A numeric string such
            // as "2" gives RemoveCreate, an undefined number such as "9" is accepted as
            // (OperationType)9, and null throws ArgumentNullException.
            Value = (MeshModifyFacetsManagerViewModel.OperationType)Enum.Parse( ((MeshModifyFacetsManagerViewModel.OperationType)0).GetType(), value );
            GC.KeepAlive( this );
        }

        protected override unsafe void AddCollectionValue( ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> collection,
            NativeInterop.NativeRecord78* spValue )
        {
            // Dereferences the record's Target and casts it straight to OperationType, so a native
            // 1 becomes Remove, and values outside 0 to 3 are added unchanged.
            collection.Add( (MeshModifyFacetsManagerViewModel.OperationType)(*spValue->Target) );
        }

        protected override unsafe void RemoveCollectionValue( ObservableCollection<MeshModifyFacetsManagerViewModel.OperationType> collection,
            NativeInterop.NativeRecord78* spValue )
        {
            // ObservableCollection.Remove drops only the first equal entry and does nothing when
            // none matches.
            collection.Remove( (MeshModifyFacetsManagerViewModel.OperationType)(*spValue->Target) );
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Sets this class's own flag, then the finally passes disposal on to
                    // EditableViewModelBase.
                    if ( !m_IsDisposed )
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }
}

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// View model for the native modify-facets manager: one child view model per native field plus
    /// four commands, layered on FacetsCommandsViewModel.
    /// </summary>
    public class MeshModifyFacetsManagerViewModel : FacetsCommandsViewModel
    {
        private bool m_IsDisposed;

        private MeshModifyFacetsManagerViewModel.EditableOperationTypeViewModel m_OperationTypeAs;

        private ManagedUI.Interop.EditableStringViewModel m_SelectionTarget;

        private ManagedUI.Interop.EditableBoolViewModel m_AutomaticallyPreviewResults;

        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor;

        private ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel;

        private ManagedUI.Interop.EditableIntViewModel m_Level;

        private ManagedUI.Interop.EditableBoolViewModel m_SeparateByLevel;

        private ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;

        private ManagedUI.Interop.EditableColorViewModel m_ResultColor;

        private ICommand m_SelectMeshCommand;

        private ICommand m_PreviewCommand;

        private ICommand m_SelectColorCommand;

        private ICommand m_SelectLevelCommand;

        public unsafe MeshModifyFacetsManagerViewModel( IMeshModifyFacetsManager* nativeModel ) : base( nativeModel )
        {
            // Child view models get the address of each field inside the native manager, so they
            // work on its storage rather than on copies. Each is followed at once by its
            // destroyer, so DestroyViewModel tears them down in construction order, after any
            // destroyers the base registered.
            m_OperationTypeAs = new EditableOperationTypeViewModel( &nativeModel->OperationTypeAs );
            RegisterPropertyDestroyer( DestroyOperationTypeAsProperty );
            m_SelectionTarget = new ManagedUI.Interop.EditableStringViewModel( nativeModel->SelectionTarget, 64 );
            RegisterPropertyDestroyer( DestroySelectionTargetProperty );
            m_AutomaticallyPreviewResults = new ManagedUI.Interop.EditableBoolViewModel( &nativeModel->AutomaticallyPreviewResults );
            RegisterPropertyDestroyer( DestroyAutomaticallyPreviewResultsProperty );
            m_UseNewAttributeColor = new ManagedUI.Interop.EditableBoolViewModel( &nativeModel->UseNewAttributeColor );
            RegisterPropertyDestroyer( DestroyUseNewAttributeColorProperty );
            m_UseNewAttributeLevel = new ManagedUI.Interop.EditableBoolViewModel( &nativeModel->UseNewAttributeLevel );
            RegisterPropertyDestroyer( DestroyUseNewAttributeLevelProperty );
            m_Level = new ManagedUI.Interop.EditableIntViewModel( &nativeModel->Level );
            RegisterPropertyDestroyer( DestroyLevelProperty );
            m_SeparateByLevel = new ManagedUI.Interop.EditableBoolViewModel( &nativeModel->SeparateByLevel );
            RegisterPropertyDestroyer( DestroySeparateByLevelProperty );
            m_ModalContentStack = new ManagedUI.Interop.ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer( DestroyModalContentStackProperty );
            // The facet selection content gets no destroyer of its own; it is reachable only
            // through the modal stack, which DestroyModalContentStackProperty disposes.
            m_ModalContentStack.Add( new FacetSelectionModalContentViewModel( new FacetSelectionViewModel( &nativeModel->FacetSelection ) ) );
            m_ResultColor = new ManagedUI.Interop.EditableColorViewModel( &nativeModel->ResultColor );
            RegisterPropertyDestroyer( DestroyResultColorProperty );
            // Each command lambda reads RawNativeModel only at execution time; after its destroyer
            // runs, the command property returns null.
            m_SelectMeshCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->SelectMesh() );
            RegisterPropertyDestroyer( DestroySelectMeshCommandProperty );
            m_PreviewCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->Preview() );
            RegisterPropertyDestroyer( DestroyPreviewCommandProperty );
            m_SelectColorCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->SelectColor() );
            RegisterPropertyDestroyer( DestroySelectColorCommandProperty );
            m_SelectLevelCommand = new QuameFen.MVVM.ActionCommand( () => RawNativeModel->SelectLevel() );
            RegisterPropertyDestroyer( DestroySelectLevelCommandProperty );
        }

        public MeshModifyFacetsManagerViewModel.EditableOperationTypeViewModel OperationTypeAs
        {
            get
            {
                return m_OperationTypeAs;
            }
        }

        private void DestroyOperationTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            MeshModifyFacetsManagerViewModel.EditableOperationTypeViewModel val = m_OperationTypeAs;
            m_OperationTypeAs = null;
            RaisePropertyChanged( "OperationTypeAs" );
            // Guards against a field that is already null.
            if ( val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableStringViewModel SelectionTarget
        {
            get
            {
                return m_SelectionTarget;
            }
        }

        private void DestroySelectionTargetProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel val = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged( "SelectionTarget" );
            // Casting to object makes this a reference check that ignores any == overload on the
            // view model type; the OperationTypeAs destroyer above uses a plain !=.
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableBoolViewModel AutomaticallyPreviewResults
        {
            get
            {
                return m_AutomaticallyPreviewResults;
            }
        }

        private void DestroyAutomaticallyPreviewResultsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel val = m_AutomaticallyPreviewResults;
            m_AutomaticallyPreviewResults = null;
            RaisePropertyChanged( "AutomaticallyPreviewResults" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return m_UseNewAttributeColor;
            }
        }

        private void DestroyUseNewAttributeColorProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel val = m_UseNewAttributeColor;
            m_UseNewAttributeColor = null;
            RaisePropertyChanged( "UseNewAttributeColor" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return m_UseNewAttributeLevel;
            }
        }

        private void DestroyUseNewAttributeLevelProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel val = m_UseNewAttributeLevel;
            m_UseNewAttributeLevel = null;
            RaisePropertyChanged( "UseNewAttributeLevel" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return m_Level;
            }
        }

        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel val = m_Level;
            m_Level = null;
            RaisePropertyChanged( "Level" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableBoolViewModel SeparateByLevel
        {
            get
            {
                return m_SeparateByLevel;
            }
        }

        private void DestroySeparateByLevelProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel val = m_SeparateByLevel;
            m_SeparateByLevel = null;
            RaisePropertyChanged( "SeparateByLevel" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
        }

        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.ModalContentBaseViewModelStack val = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged( "ModalContentStack" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        public ManagedUI.Interop.EditableColorViewModel ResultColor
        {
            get
            {
                return m_ResultColor;
            }
        }

        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableColorViewModel val = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged( "ResultColor" );
            if ( (object)val != null )
            {
                val.Dispose();
            }

            GC.KeepAlive( this );
        }

        [DisplayName( "SelectMeshCommand" )]
        public ICommand SelectMeshCommand
        {
            get
            {
                return m_SelectMeshCommand;
            }
        }

        private void DestroySelectMeshCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand val = m_SelectMeshCommand;
            m_SelectMeshCommand = null;
            RaisePropertyChanged( "SelectMeshCommand" );
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        [DisplayName( "PreviewCommand" )]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }

        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand val = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged( "PreviewCommand" );
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        [DisplayName( "SelectColorCommand" )]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }

        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand val = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged( "SelectColorCommand" );
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        [DisplayName( "SelectLevelCommand" )]
        public ICommand SelectLevelCommand
        {
            get
            {
                return m_SelectLevelCommand;
            }
        }

        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand val = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged( "SelectLevelCommand" );
            if ( val is IDisposable )
            {
                ((IDisposable)val).Dispose();
            }

            GC.KeepAlive( this );
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Sets this class's own flag; the finally then hands disposal to
                    // FacetsCommandsViewModel.
                    if ( !m_IsDisposed )
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        /// <summary>
        /// Binds EditableEnumViewModel3 to the OperationTypeAs field and adds only its own disposal
        /// flag.
        /// </summary>
        public class EditableOperationTypeViewModel : ManagedUI.Interop.EditableEnumViewModel3
        {
            private bool m_IsDisposed;

            public unsafe EditableOperationTypeViewModel( IMeshModifyFacetsManager.IEditableOperationType* nativeModel ) : base( nativeModel )
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose( bool disposing )
            {
                if ( disposing )
                {
                    try
                    {
                        if ( !m_IsDisposed )
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose( true );
                    }
                }
                else
                {
                    base.Dispose( false );
                }
            }
        }

        /// <summary>
        /// Backed by int with explicit values, so the integer casts in AddCollectionValue map 0 to
        /// Create through 3 to Repair.
        /// </summary>
        public enum OperationType : int
        {
            Create = 0,
            Remove = 1,
            RemoveCreate = 2,
            Repair = 3,
        }
    }
}
