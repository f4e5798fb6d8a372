/*
 * Wraps native mesh-smoothing model objects, reached through raw pointers, in bindable view
 * models. Small sealed handle classes each own one block from NativeBlock.New. They read a pointer
 * kept in that block's first slot, reset the block through NativeModule, and free it on Dispose.
 * NativeViewModelBase and SelectionViewModelBase each hold a model handle and an observer handle,
 * relay PropertyChanged and ErrorsChanged, and keep a multicast list of property destroyers that
 * runs once on disposal. Derived view models expose commands that call the native model through
 * RawNativeModel. Their Dispose runs the derived cleanup first, then the base destroyers, then
 * frees handles in reverse order of creation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using DrabeVex.ViewModels;
using ManagedUI.Interop;
using QuameFen.MVVM;

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Exposes OK, Apply, Cancel and Help commands that forward to the matching native model calls,
    /// and pairs each command with a destroyer that clears it.
    /// </summary>
    public class DialogViewModel2 : ViewModelBase2, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;
        public unsafe DialogViewModel2(IMeshSmoothAreaManager* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel each time the command executes, not once at
            // construction, so it uses whatever pointer the model holds at that moment.
            m_OKCommand = new ActionCommand(() => RawNativeModel->OK());
            // Each destroyer is registered right after its command is built, so every command
            // created here has a matching cleanup entry.
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = new ActionCommand(() => RawNativeModel->Help());
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }
        [DisplayName("OKCommand")]
        [Browsable(false)]
        public ICommand OKCommand { 
            get {
                return (m_OKCommand);
            }
        }
        /// <summary>
        /// The order matters here: the field is cleared first, then PropertyChanged lets bindings
        /// re-read it and see null, and only then is the old command disposed (when it is
        /// IDisposable). This way no binding is still pointing at a disposed command while handlers
        /// run. GC.KeepAlive keeps the instance reachable until these steps finish.
        /// </summary>
        private void DestroyOKCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = default(ICommand);
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand { 
            get {
                return (m_ApplyCommand);
            }
        }
        /// <summary>
        /// Same steps as DestroyOKCommandProperty, applied to ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = default(ICommand);
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand { 
            get {
                return (m_CancelCommand);
            }
        }
        /// <summary>
        /// Same steps as DestroyOKCommandProperty, applied to CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = default(ICommand);
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand { 
            get {
                return (m_HelpCommand);
            }
        }
        /// <summary>
        /// Same steps as DestroyOKCommandProperty, applied to HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = default(ICommand);
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        /// <summary>
        /// This class has nothing of its own to release beyond its flag. base.Dispose sits in
        /// finally so the base cleanup runs whatever the try block does, on both the disposing and
        /// the non-disposing path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

public sealed partial class NativeEntityMethodHandle : IDisposable
{
    /// <summary>
    /// Block from NativeBlock.New; ReadEntityMethod and op_MemberSelection treat its first
    /// pointer-sized slot as the entity method pointer.
    /// </summary>
    private unsafe NativeInterop.NativeRecord50* pPtr;

    public unsafe NativeEntityMethodHandle(IMeshSmoothAreaManager.IEditableEntityMethod* entityMethod)
    {
        // The block is allocated with the entity method pointer as its argument, and that is the
        // value the read methods later take from the first slot.
        pPtr = NativeBlock.New<NativeInterop.NativeRecord50>(entityMethod);
    }

    /// <summary>
    /// Called from Dispose(true); frees the block through the same NativeBlock.Free call that the
    /// non-disposing path uses.
    /// </summary>
    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Reached only through Dispose(false), and frees the block exactly as OnDisposing does.
    /// </summary>
    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* ReadEntityMethod()
    {
        // pPtr is cast to a pointer-to-pointer, so dereferencing it yields the first slot.
        // GC.KeepAlive keeps the handle reachable until after the read, so finalization cannot
        // free the block mid-read.
        IMeshSmoothAreaManager.IEditableEntityMethod* entityMethod = *(IMeshSmoothAreaManager.IEditableEntityMethod**)pPtr;
        GC.KeepAlive(this);
        return entityMethod;
    }

    /// <summary>
    /// Returns the same pointer as ReadEntityMethod.
    /// </summary>
    [SpecialName]
    public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* op_MemberSelection()
    {
        IMeshSmoothAreaManager.IEditableEntityMethod* entityMethod = *(IMeshSmoothAreaManager.IEditableEntityMethod**)pPtr;
        GC.KeepAlive(this);
        return entityMethod;
    }

    /// <summary>
    /// Hands the whole block to NativeModule; the block itself stays allocated until Dispose frees
    /// it.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ResetEntityMethodRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    /// <summary>
    /// GC.SuppressFinalize after the explicit free stops any later finalization of this handle,
    /// which would otherwise reach the block a second time.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeObserverHandle : IDisposable
{
    /// <summary>
    /// Block allocated with a null argument. This handle only resets and frees it and never reads a
    /// pointer out of it.
    /// </summary>
    private unsafe NativeInterop.Blob16N50* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeObserverHandle()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N50>(null);
    }

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Hands the observer block to NativeModule; the block is freed only by Dispose.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ResetObserverRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeValueObserver : IDisposable
{
    /// <summary>
    /// Block allocated with a null argument. Its first slot is read as an AreaEntityHandle pointer.
    /// </summary>
    private unsafe NativeInterop.Blob16N11* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeValueObserver()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N11>(null);
    }

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    [SpecialName]
    public unsafe AreaEntityHandle* op_MemberSelection()
    {
        // The first slot is read as an AreaEntityHandle pointer. EditableValueViewModel passes
        // this pointer to NativeModule.UnregisterChildObserver before resetting the block.
        AreaEntityHandle* handle = *(AreaEntityHandle**)pPtr;
        GC.KeepAlive(this);
        return handle;
    }

    public unsafe void reset()
    {
        NativeModule.ResetValueObserverRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeSelectionTypeHandle : IDisposable
{
    /// <summary>
    /// Block from NativeBlock.New. Its first slot is read back as the selection type pointer given
    /// to the constructor.
    /// </summary>
    private unsafe NativeInterop.NativeRecord51* pPtr;

    public unsafe NativeSelectionTypeHandle(IMeshSmoothAreaManager.IEditableSelectionType* selectionType)
    {
        pPtr = NativeBlock.New<NativeInterop.NativeRecord51>(selectionType);
    }

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe IMeshSmoothAreaManager.IEditableSelectionType* ReadSelectionType()
    {
        // Same pointer-to-pointer read as the entity method handle. GC.KeepAlive covers the read.
        IMeshSmoothAreaManager.IEditableSelectionType* selectionType = *(IMeshSmoothAreaManager.IEditableSelectionType**)pPtr;
        GC.KeepAlive(this);
        return selectionType;
    }

    [SpecialName]
    public unsafe IMeshSmoothAreaManager.IEditableSelectionType* op_MemberSelection()
    {
        IMeshSmoothAreaManager.IEditableSelectionType* selectionType = *(IMeshSmoothAreaManager.IEditableSelectionType**)pPtr;
        GC.KeepAlive(this);
        return selectionType;
    }

    public unsafe void reset()
    {
        NativeModule.ResetSelectionTypeRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeSelectionObserver : IDisposable
{
    /// <summary>
    /// Block allocated with a null argument. This handle only resets and frees it.
    /// </summary>
    private unsafe NativeInterop.Blob16N51* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeSelectionObserver()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N51>(null);
    }

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        NativeModule.ResetSelectionObserverRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeSelectionValueObserver : IDisposable
{
    /// <summary>
    /// Block allocated with a null argument. Its first slot is read as an
    /// AreaSmoothingOptionsHandle pointer.
    /// </summary>
    private unsafe NativeInterop.Blob16N12* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeSelectionValueObserver()
    {
        pPtr = NativeBlock.New<NativeInterop.Blob16N12>(null);
    }

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref pPtr);
    }

    [SpecialName]
    public unsafe AreaSmoothingOptionsHandle* op_MemberSelection()
    {
        // Reads the first slot of the block as an AreaSmoothingOptionsHandle pointer, with the
        // handle kept alive for the read.
        AreaSmoothingOptionsHandle* handle = *(AreaSmoothingOptionsHandle**)pPtr;
        GC.KeepAlive(this);
        return handle;
    }

    public unsafe void reset()
    {
        NativeModule.ResetSelectionValueObserverRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Nothing in this class assigns these static strings.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Backing delegate for PropertyChanged. Handlers are added and removed under the instance
        /// lock, while raising reads a snapshot without locking.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the block holding the model pointer. It is created first and disposed last, so
        /// RawNativeModel stays readable while destroyers run.
        /// </summary>
        protected readonly NativeEntityMethodHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Each destroyer sets this to true; nothing in this class sets it back.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        private readonly global::NativeObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast list of destroyers in registration order. RegisterPropertyDestroyer keeps out
        /// duplicates, and OnDisposing runs the list once.
        /// </summary>
        private Action m_PropertyDestroyer;
        public unsafe NativeViewModelBase(IMeshSmoothAreaManager.IEditableEntityMethod* nativeModel)
        {
            m_spNativeModel = new NativeEntityMethodHandle(nativeModel);
            m_spModelObserver = new global::NativeObserverHandle();
        }
        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDisposing()
        {
            // The list is taken and the field nulled before invoking, so a second OnDisposing or a
            // re-entrant call finds nothing left to run. Entries run in registration order; for
            // AssignableValueViewModel, EnterKeyCommand is destroyed before AssignValueCommand. If
            // one destroyer throws, the later ones are skipped and, because the field is already
            // null, they never run afterwards.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // MethodImplOptions.Synchronized locks on the instance, so concurrent add and remove
            // calls cannot lose a handler. Combine with a null field yields the new handler alone,
            // and Remove of an absent handler leaves the list unchanged.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value); GC.KeepAlive(this); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value); GC.KeepAlive(this); }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the field to a local means a concurrent remove cannot null it between the
            // check and the call.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null) { handler(value0, value1); }
        }

        /// <summary>
        /// The sender is always this instance, and handlers run synchronously on the caller's
        /// thread.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        public virtual bool HasErrors { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value); GC.KeepAlive(this); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value); GC.KeepAlive(this); }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // Same snapshot-then-invoke pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null) { handler(value0, value1); }
        }
        
        public void RaiseErrorsChanged(string propertyName) {raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));}
        public bool IsInvalid {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        /// <summary>
        /// Reads the pointer through m_spNativeModel on every access. It is valid only until
        /// Dispose frees that handle's block.
        /// </summary>
        [Browsable(false)]
        public unsafe IMeshSmoothAreaManager.IEditableEntityMethod* RawNativeModel
        {
            get
            {
                IMeshSmoothAreaManager.IEditableEntityMethod* nativeModel = m_spNativeModel.ReadEntityMethod();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }
        /// <summary>
        /// LastIndexOf compares with delegate equality, where the same method on the same target
        /// counts as equal. So registering DestroyEnterKeyCommandProperty twice leaves one entry,
        /// and the destroyer runs once. Combine with a null list returns the new destroyer alone.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            GC.KeepAlive(this);
        }
    }
    partial class NativeViewModelBase
    {
        /// <summary>
        /// Order: destroyers first, while the native handles still exist, then the model observer,
        /// then the model handle. The nested finally blocks make each later step run even if an
        /// earlier one throws. When disposing is false, this method does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Virtual dispatch sends Dispose(true) to the most derived override, which calls down the
        /// chain to this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Abstract value editor over an entity method. It holds the current Value, standard and recent
    /// value lists, lock and state flags, and two observer handles that it unregisters and frees on
    /// disposal.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel : NativeViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Derived classes turn the native record into an EntityMethod and add it to, or remove it
        /// from, the given collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord83* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord83* spValue);
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand { 
            get {
                return (m_EnterKeyCommand);
            }
        }
        /// <summary>
        /// Clears EnterKeyCommand, raises the change, then disposes the old command if it is
        /// IDisposable, in the same order as the dialog destroyers.
        /// </summary>
        private void DestroyEnterKeyCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_EnterKeyCommand;
            m_EnterKeyCommand = default(ICommand);
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand { 
            get {
                return (m_DeleteCommand);
            }
        }
        /// <summary>
        /// Plain backing field; the setter below raises no PropertyChanged.
        /// AssignableValueViewModel overrides Value with its own auto-property, so this field is
        /// not used there.
        /// </summary>
        private MeshSmoothAreaManagerViewModel.EntityMethod m_Value;
        [Category("EditableValue")]
        public virtual MeshSmoothAreaManagerViewModel.EntityMethod Value { 
            get {
                return (m_Value);
            }
            set {
                m_Value = (MeshSmoothAreaManagerViewModel.EntityMethod)(value);
            }
        }
        [Category("EditableValue")]
        public bool IsEnabled { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsReadOnly { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsHardLocked { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsSoftLocked { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool HasSyntaxError { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool HasValue { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        /// <summary>
        /// The setter swaps in the new collection reference without notifying bindings.
        /// </summary>
        private ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> m_StandardValues;
        [Category("EditableValue")]
        public ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> StandardValues { 
            get {
                return (m_StandardValues);
            }
            set {
                m_StandardValues = (ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod>)(value);
            }
        }
        [Category("EditableValue")]
        public bool UseRecentValues { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        private ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> m_RecentValues;
        [Category("EditableValue")]
        public ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> RecentValues { 
            get {
                return (m_RecentValues);
            }
            set {
                m_RecentValues = (ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod>)(value);
            }
        }
        /// <summary>
        /// Wraps Value in braces for the debugger; with Value set to EntityMethod.Copy it shows
        /// {Copy}. It reads the virtual Value, so an override is used.
        /// </summary>
        protected virtual string DebuggerDisplay { 
            get {
                return "{" + Value + "}";
            }
        }
        /// <summary>
        /// These two observer handles are created before the commands and freed last in Dispose,
        /// after the base has released its own handles.
        /// </summary>
        private readonly NativeValueObserver m_spStandardValuesObserver;
        private readonly NativeValueObserver m_spRecentValuesObserver;
        protected unsafe EditableValueViewModel(IMeshSmoothAreaManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            m_spStandardValuesObserver = new NativeValueObserver();
            m_spRecentValuesObserver = new NativeValueObserver();
            // Like the dialog commands, this lambda reads RawNativeModel only when the command
            // executes.
            m_EnterKeyCommand = new ActionCommand(() => RawNativeModel->EnterKey());
            RegisterPropertyDestroyer(DestroyEnterKeyCommandProperty);
            m_DeleteCommand = new ActionCommand(() => RawNativeModel->Delete());
            // Both lists start empty.
            m_StandardValues = new ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod>();
            m_RecentValues = new ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod>();
        }

        /// <summary>
        /// The early return makes a second Dispose(true) a no-op, so observers are not unregistered
        /// twice and the base is not disposed twice. The finally chain ensures that base.Dispose
        /// and the freeing of both observer blocks still run if unregistering throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (m_IsDisposed)
                {
                    return;
                }
                try
                {
                    // The AreaEntityHandle pointer is read from the block and unregistered before
                    // reset is called on that same block.
                    NativeModule.UnregisterChildObserver(m_spStandardValuesObserver.op_MemberSelection());
                    m_spStandardValuesObserver.reset();
                    NativeModule.UnregisterChildObserver(m_spRecentValuesObserver.op_MemberSelection());
                    m_spRecentValuesObserver.reset();
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The recent-values handle is freed before the standard-values one,
                            // the reverse of construction order.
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
                // On the non-disposing path, only forwards to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class AssignableValueViewModel : EditableValueViewModel
    {
        /// <summary>
        /// Adds a command that sets Value by parsing an enum name, and supplies the collection
        /// hooks for EntityMethod.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;
        public unsafe AssignableValueViewModel(IMeshSmoothAreaManager.IEditableEntityMethod* nativeModel) : base(nativeModel)
        {
            // Registered after the base constructor's EnterKeyCommand destroyer, so it runs second
            // on disposal.
            m_AssignValueCommand = new RelayParameterizedCommand(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }
        /// <summary>The record holds the native value, the enum's number.</summary>
        protected override unsafe void AddCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord83* spValue)
        {
            // A C# enum cast does not check the number, so a value with no named member is still
            // added as that number.
            collection.Add((MeshSmoothAreaManagerViewModel.EntityMethod)(*spValue->Value));
        }
        protected override unsafe void RemoveCollectionValue(ObservableCollection<MeshSmoothAreaManagerViewModel.EntityMethod> collection, NativeInterop.NativeRecord83* spValue)
        {
            // ObservableCollection.Remove deletes only the first equal entry and simply returns
            // false when none matches.
            collection.Remove((MeshSmoothAreaManagerViewModel.EntityMethod)(*spValue->Value));
        }
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand { 
            get {
                return (m_AssignValueCommand);
            }
        }
        private void DestroyAssignValueCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = default(ICommand);
            RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) {disposable.Dispose();}
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Auto-property that replaces the base Value storage. Reads and writes on this class never
        /// touch the base field.
        /// </summary>
        public override MeshSmoothAreaManagerViewModel.EntityMethod Value { get; set; }
        private void OnAssignValueCommand(string value)
        {
            // The type comes from the Copy member, so this is typeof(EntityMethod). For example,
            // "Copy" parses to EntityMethod.Copy, and a numeric string parses to that number. An
            // unknown name throws ArgumentException and null throws ArgumentNullException.
            // Matching is case-sensitive.
            Value = (MeshSmoothAreaManagerViewModel.EntityMethod)Enum.Parse(MeshSmoothAreaManagerViewModel.EntityMethod.Copy.GetType(), value);
            GC.KeepAlive(this);
        }
    }
    partial class AssignableValueViewModel
    {
        /// <summary>
        /// Sets the flag, then always defers to EditableValueViewModel.Dispose through the finally
        /// blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SelectionViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// SelectionViewModelBase mirrors NativeViewModelBase but wraps an IEditableSelectionType
        /// pointer and a selection observer; nothing in the class assigns these static strings.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the block holding the selection type pointer and is disposed last.
        /// </summary>
        protected readonly NativeSelectionTypeHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer = false;
        private readonly NativeSelectionObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        public unsafe SelectionViewModelBase(IMeshSmoothAreaManager.IEditableSelectionType* nativeModel)
        {
            m_spNativeModel = new NativeSelectionTypeHandle(nativeModel);
            m_spModelObserver = new NativeSelectionObserver();
        }
        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDisposing()
        {
            // Same one-shot run as NativeViewModelBase: the field is nulled first, so destroyers
            // run at most once, in registration order.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value); GC.KeepAlive(this); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value); GC.KeepAlive(this); }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null) { handler(value0, value1); }
        }

        public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        public virtual bool HasErrors { 
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value); GC.KeepAlive(this); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value); GC.KeepAlive(this); }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null) { handler(value0, value1); }
        }

        public void RaiseErrorsChanged(string propertyName) {raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));}
        public bool IsInvalid {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        [Browsable(false)]
        public unsafe IMeshSmoothAreaManager.IEditableSelectionType* RawNativeModel
        {
            get
            {
                // Valid only until Dispose frees m_spNativeModel's block.
                IMeshSmoothAreaManager.IEditableSelectionType* nativeModel = m_spNativeModel.ReadSelectionType();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Duplicate registrations of an equal delegate are skipped, as in NativeViewModelBase.
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs destroyers, then frees the observer, then the model handle, with each step in a
        /// finally. When disposing is false, it does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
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
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
