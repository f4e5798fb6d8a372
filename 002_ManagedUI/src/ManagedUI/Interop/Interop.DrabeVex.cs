/*
 * Wraps native mesh-facet and editable-operation objects in view models that report changes
 * through INotifyPropertyChanged and expose INotifyDataErrorInfo, where GetErrors returns an empty
 * array in both bases. Each base holds a native model holder and an observer holder. Command
 * properties register a setter whenever they receive a non-null command. ReleaseResources calls
 * those setters with null, so commands are cleared and disposed before the native model is reset,
 * and Dispose(true) then disposes the observer holder and the model holder in that order. The two
 * sealed holders own a native block, free it on disposal and read the operation pointer from its
 * first slot. Derived view models add command slots and value properties and forward Dispose to
 * their base.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase6 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Combined PropertyChanged handler list. The synchronized add and remove accessors replace
        /// it as a whole, and raise_PropertyChanged reads it once per raise.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedEventHandlerDelegate;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedEventHandlerDelegate;
        /// <summary>
        /// Handle to the native facets manager. RawNativeModel reads its pointer, ReleaseResources
        /// resets it, and Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::NativeFacetsManagerHandle m_spNativeModel;
        private readonly global::NativeFacetsObserverHandle m_spModelObserverImpl;
        /// <summary>
        /// Becomes true only at the end of ReleaseResources, after the commands, the property
        /// destroyers and the native model reset have all run.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer from command-property setters.
        /// Invoking it once with null calls every registered setter in registration order.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters of editable sub-view-model properties. They are stored as plain Delegate so
        /// differently typed Action&lt;T&gt; setters can share one list, and each is later invoked
        /// late-bound with a single null argument.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        /// <summary>
        /// Teardown order matters here: command setters run first, then property setters, and only
        /// then is the native model reset. Every setter therefore runs against a model that has not
        /// been reset yet.
        /// </summary>
        private void ReleaseResources()
        {
            {
                System.Action<System.Windows.Input.ICommand> commandDestroyer;
                commandDestroyer = this.m_CommandDestroyer;
                if (commandDestroyer != null)
                {
                    // Passing null makes each setter take its change branch: the property becomes
                    // null, PropertyChanged fires, and the old command is disposed if it is
                    // IDisposable. A null value registers no new destroyer, so the delegate does
                    // not grow during teardown.
                    commandDestroyer(default(System.Windows.Input.ICommand));
                    // Cleared so that a second ReleaseResources call does not invoke the same
                    // command setters again.
                    this.m_CommandDestroyer = null;
                }
            }
            {
                System.Collections.Generic.List<System.Delegate>.Enumerator enumerator;
                enumerator = this.m_PropertyDestroyers.GetEnumerator();
                // The do/while body runs only when the list has at least one entry. An empty list
                // skips straight to the model reset.
                if (enumerator.MoveNext() == true)
                {
                    do
                    {
                        System.Delegate destroyer;
                        destroyer = enumerator.Current;
                        {
                            object[] args;
                            // DynamicInvoke needs an argument array that matches the delegate's
                            // single parameter. Null fits any reference-typed parameter, such as
                            // the view-model types passed to the registration methods below.
                            args = new object[]
                            {
                                default(object),
                            };
                            // This is a late-bound call, so an exception from a setter arrives
                            // wrapped in TargetInvocationException and ends the loop.
                            // Dispose(true) still reaches the observer and model handles through
                            // its finally blocks.
                            destroyer.DynamicInvoke(args);
                        }
                    }
                    while (enumerator.MoveNext() == true);
                }
            }
            // Runs only after every registered setter has been called, so no setter sees a reset
            // model.
            this.m_spNativeModel.reset();
            if (this.m_IsDisposed == false)
            {
                this.m_IsDisposed = true;
            }
        }
        /// <summary>
        /// The accessors are Synchronized, so concurrent add and remove calls on one instance lock
        /// on that instance and cannot overwrite each other's Combine or Remove result.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    var handlers = m_PropertyChangedEventHandlerDelegate;
                    // Combine with a null list returns value itself. Adding the same handler twice
                    // makes it run twice per raise.
                    handlers = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handlers, value));
                    m_PropertyChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                {
                    var handlers = m_PropertyChangedEventHandlerDelegate;
                    // Remove drops the last occurrence of value. An unknown handler leaves the
                    // list unchanged, and removing the only handler leaves null.
                    handlers = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handlers, value));
                    m_PropertyChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            System.ComponentModel.PropertyChangedEventHandler handler;
            // Copied to a local so that a handler removed between the null check and the call
            // cannot turn into a call on null.
            handler = m_PropertyChangedEventHandlerDelegate;
            if (handler != default(System.ComponentModel.PropertyChangedEventHandler))
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Entry point used by the command setters. The sender passed on is this instance.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    var handlers = m_ErrorsChangedEventHandlerDelegate;
                    // Same synchronized Combine pattern as PropertyChanged, applied to the
                    // ErrorsChanged list.
                    handlers = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(handlers, value));
                    m_ErrorsChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                {
                    var handlers = m_ErrorsChangedEventHandlerDelegate;
                    handlers = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(handlers, value));
                    m_ErrorsChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler;
            // Snapshot read for the same reason as in raise_PropertyChanged.
            handler = m_ErrorsChangedEventHandlerDelegate;
            if (handler != default(System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>))
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Fixed at false and paired with an empty GetErrors, so an ErrorsChanged raise from this
        /// type carries no actual errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        /// <summary>
        /// Lets callers raise ErrorsChanged for a property name even though this base reports no
        /// errors.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        public unsafe global::IMeshModifyFacetsManager* RawNativeModel
        {
            get
            {
                global::IMeshModifyFacetsManager* result;
                result = m_spNativeModel.GetFacetsManager();
                // KeepAlive after the read keeps this view model, and with it m_spNativeModel,
                // reachable until GetFacetsManager has returned. The raw pointer handed back has
                // no such protection once the getter exits.
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Each typed Register…PropertyDestroyer only fixes the setter's parameter type, and all of
        /// them feed the same list. There is no duplicate check, so a setter registered twice runs
        /// twice at release.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            global::System.GC.KeepAlive(this);
        }
        protected void RegisterOperationTypePropertyDestroyer(System.Action<DrabeVex.Interop.MeshModifyFacetsManagerViewModel.EditableOperationTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            global::System.GC.KeepAlive(this);
        }
        protected void RegisterStringPropertyDestroyer(System.Action<ManagedUI.Interop.EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            global::System.GC.KeepAlive(this);
        }
        protected void RegisterIntPropertyDestroyer(System.Action<ManagedUI.Interop.EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            global::System.GC.KeepAlive(this);
        }
        protected void RegisterModalStackPropertyDestroyer(System.Action<ManagedUI.Interop.ModalContentBaseViewModelStack> setter)
        {
            m_PropertyDestroyers.Add(setter);
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Combine appends setter to the invocation list. At release, the setters run in the order
        /// they were registered.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            {
                var destroyers = m_CommandDestroyer;
                destroyers = (System.Action<System.Windows.Input.ICommand>)(global::System.Delegate.Combine(destroyers, setter));
                m_CommandDestroyer = destroyers;
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Does nothing when disposing is false. With true, the nested finally blocks dispose the
        /// observer handle even if ReleaseResources throws, and the model handle even if the
        /// observer disposal throws. The model handle, already reset by ReleaseResources, is
        /// disposed last.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing == true)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
            // SuppressFinalize follows the full teardown, telling the runtime not to finalize this
            // instance.
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}

namespace DrabeVex.Interop
{
    /// <summary>
    /// Dialog view model with OK, Apply, Cancel and Help command slots, each hidden from property
    /// grids by Browsable(false). Each slot has a private setter that follows the same register,
    /// compare, notify and dispose pattern.
    /// </summary>
    public class DialogViewModel8 : ManagedUI.Interop.NativeModelViewModelBase6, System.IDisposable
    {
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        [System.ComponentModel.DisplayName("OK")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            // Setter pattern shared by every command slot below. It registers a null-assigning
            // destroyer for non-null input, then swaps the field only on a reference change.
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // The lambda later assigns the incoming null back through this same setter.
                    // Every non-null assignment adds another lambda, including reassigning the
                    // same command.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { OKCommand = command; });
                }
                currentValue = m_OKCommand;
                // Reference comparison, not Equals, so a distinct but equal command object still
                // counts as a change, while reassigning the same object raises nothing.
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_OKCommand = value;
                    // Notification goes out before the old command is disposed, so listeners see
                    // the new value while the old one is not yet disposed.
                    RaisePropertyChanged("OKCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        // Example: assigning A and then B registers two lambdas and disposes A
                        // here. At release, the first lambda sets null and disposes B, and the
                        // second finds null already stored and does nothing.
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("Apply")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // The captured lambda targets ApplyCommand, so the one shared multicast
                    // destroyer clears this slot along with the others.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { ApplyCommand = command; });
                }
                currentValue = m_ApplyCommand;
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("Cancel")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // Registered like the other slots. Cancel is cleared at release in whatever
                    // order its setter was first given a command.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { CancelCommand = command; });
                }
                currentValue = m_CancelCommand;
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("Help")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // Help follows the same pattern. Assigning null directly skips registration
                    // but still disposes the replaced command.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { HelpCommand = command; });
                }
                currentValue = m_HelpCommand;
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The empty try leaves base.Dispose running with the same flag in both branches, and the
        /// base acts only when the flag is true.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing == true)
            {
                try
                {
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

public sealed partial class NativeOperationHolder:
    System.IDisposable
{
    /// <summary>
    /// Pointer to a native block owned by this holder. Its first pointer-sized slot holds the
    /// IEditableOperationType pointer.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_35* pPtr;

    private unsafe void OnDisposing()
    {
        // Disposal frees the block through NativeBlock.Free, passing the field by ref.
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void OnFinalizing()
    {
        // The finalization path frees the block the same way as disposal.
        NativeBlock.Free(ref this.pPtr);
    }
    public unsafe global::IMeshModifyFacetsManager.IEditableOperationType* GetNativeOperation()
    {
        global::IMeshModifyFacetsManager.IEditableOperationType* result;
        // Casts the block pointer to a pointer-to-pointer and dereferences it to read the first
        // slot. The block must still be allocated, because there is no null check.
        result = *(((global::IMeshModifyFacetsManager.IEditableOperationType**)this.pPtr));
        global::System.GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Returns the same first-slot pointer as GetNativeOperation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe global::IMeshModifyFacetsManager.IEditableOperationType* op_MemberSelection()
    {
        global::IMeshModifyFacetsManager.IEditableOperationType* result;
        result = *(((global::IMeshModifyFacetsManager.IEditableOperationType**)this.pPtr));
        global::System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Hands the block pointer to Module1._Reset_T_EditableOperationType.
        // OperationViewModelBase2.ReleaseResources calls this before the holder itself is
        // disposed.
        Module1._Reset_T_EditableOperationType(this.pPtr);
        global::System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The branch chosen by the flag makes no practical difference, since both paths free the same
    /// block.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        if (disposing == true)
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
        // Frees the block and then suppresses finalization for this holder.
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeObserverHolder2:
    System.IDisposable
{
    /// <summary>
    /// Pointer to the observer's native block, owned and freed by this holder in the same way as
    /// NativeOperationHolder.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_112* pPtr;

    private unsafe void OnDisposing()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void OnFinalizing()
    {
        NativeBlock.Free(ref this.pPtr);
    }
    public unsafe void reset(ManagedUI.Interop.NativeObserver* ptr)
    {
        // Passes both the block and the caller's observer pointer to
        // Module1._Reset_T_DelegateData.
        Module1._Reset_T_DelegateData(this.pPtr, ptr);
        global::System.GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
        // As in NativeOperationHolder, both branches free the same block.
        if (disposing == true)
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
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class OperationViewModelBase2 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedEventHandlerDelegate;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedEventHandlerDelegate;
        /// <summary>
        /// Operation holder. ReleaseResources calls its reset, and Dispose(true) disposes it after
        /// the observer holder.
        /// </summary>
        protected readonly global::NativeOperationHolder m_spNativeModel;
        /// <summary>
        /// Observer holder, disposed between ReleaseResources and the operation holder.
        /// </summary>
        private readonly global::NativeObserverHolder2 m_spModelObserverImpl;
        private bool m_IsDisposed;
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;
        /// <summary>
        /// Same teardown order as NativeModelViewModelBase6: commands cleared with null, property
        /// setters invoked with null, then the operation holder reset.
        /// </summary>
        private void ReleaseResources()
        {
            {
                System.Action<System.Windows.Input.ICommand> commandDestroyer;
                commandDestroyer = this.m_CommandDestroyer;
                if (commandDestroyer != null)
                {
                    // Clears every command slot registered through RegisterCommandDestroyer, such
                    // as EnterKeyCommand and AssignValueCommand.
                    commandDestroyer(default(System.Windows.Input.ICommand));
                    this.m_CommandDestroyer = null;
                }
            }
            {
                System.Collections.Generic.List<System.Delegate>.Enumerator enumerator;
                enumerator = this.m_PropertyDestroyers.GetEnumerator();
                if (enumerator.MoveNext() == true)
                {
                    do
                    {
                        System.Delegate destroyer;
                        destroyer = enumerator.Current;
                        {
                            object[] args;
                            args = new object[]
                            {
                                default(object),
                            };
                            // Each stored setter is called late-bound with one null argument, so
                            // its parameter must accept null.
                            destroyer.DynamicInvoke(args);
                        }
                    }
                    while (enumerator.MoveNext() == true);
                }
            }
            // Reset comes only after all setters have run.
            this.m_spNativeModel.reset();
            if (this.m_IsDisposed == false)
            {
                this.m_IsDisposed = true;
            }
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    var handlers = m_PropertyChangedEventHandlerDelegate;
                    handlers = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handlers, value));
                    m_PropertyChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                {
                    var handlers = m_PropertyChangedEventHandlerDelegate;
                    handlers = (System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handlers, value));
                    m_PropertyChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = m_PropertyChangedEventHandlerDelegate;
            if (handler != default(System.ComponentModel.PropertyChangedEventHandler))
            {
                handler(sender, e);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Virtual and without a setter, so derived types decide what error state to report.
        /// GetErrors in this base still returns an empty array.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                {
                    var handlers = m_ErrorsChangedEventHandlerDelegate;
                    handlers = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(handlers, value));
                    m_ErrorsChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                {
                    var handlers = m_ErrorsChangedEventHandlerDelegate;
                    handlers = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(handlers, value));
                    m_ErrorsChangedEventHandlerDelegate = handlers;
                }
                global::System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler;
            handler = m_ErrorsChangedEventHandlerDelegate;
            if (handler != default(System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>))
            {
                handler(sender, e);
            }
        }
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // Returns the same empty array instance for every property name, including null.
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Reads the pointer from the first slot of the holder's native block. KeepAlive keeps this
        /// instance, and so the holder, reachable through the read.
        /// </summary>
        public unsafe global::IMeshModifyFacetsManager.IEditableOperationType* RawNativeModel
        {
            get
            {
                global::IMeshModifyFacetsManager.IEditableOperationType* result;
                result = m_spNativeModel.GetNativeOperation();
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// This base offers a registration method for commands only.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            {
                var destroyers = m_CommandDestroyer;
                destroyers = (System.Action<System.Windows.Input.ICommand>)(global::System.Delegate.Combine(destroyers, setter));
                m_CommandDestroyer = destroyers;
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Same nested-finally order as the facets-manager base: release, then observer holder,
        /// then operation holder. A false flag does nothing.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing == true)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}

namespace ManagedUI.Interop
{
    /// <summary>
    /// Abstract operation view model that adds an Enter-key command, an OperationType value and
    /// state flags. Unlike the command, Value and the flags raise no PropertyChanged when set.
    /// </summary>
    public abstract class EditableOperationViewModelBase2:
        ManagedUI.Interop.OperationViewModelBase2,
        System.IDisposable
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private DrabeVex.Interop.MeshModifyFacetsManagerViewModel.OperationType m_Value;
        [System.ComponentModel.DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // Registration goes into the operation base's combined destroyer, which
                    // ReleaseResources invokes with null before resetting the operation holder.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { EnterKeyCommand = command; });
                }
                currentValue = m_EnterKeyCommand;
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_EnterKeyCommand = value;
                    // Raised only on a reference change, before the replaced command is disposed.
                    RaisePropertyChanged("EnterKeyCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Virtual wrapper over m_Value with no change notification. Subclasses may replace the
        /// storage entirely, as AssignOperationViewModel does.
        /// </summary>
        public virtual DrabeVex.Interop.MeshModifyFacetsManagerViewModel.OperationType Value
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
        /// Plain auto-property flags. MarshalAs U1 marshals each bool as a single byte.
        /// </summary>
        public bool IsEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool IsHardLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool IsSoftLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool HasSyntaxError
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool HasValue
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        /// <summary>
        /// The empty try leaves the base teardown as the only work, run with the same flag.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing == true)
            {
                try
                {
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
    /// <summary>
    /// Operation view model that sets its OperationType Value from a string and exposes an assign
    /// command.
    /// </summary>
    public class AssignOperationViewModel:
        ManagedUI.Interop.EditableOperationViewModelBase2
    {
        private System.Windows.Input.ICommand m_AssignValueCommand;
        [System.ComponentModel.DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                System.Windows.Input.ICommand currentValue;
                System.IDisposable oldValueAsDisp;
                System.Windows.Input.ICommand oldValue;
                if (value != default(System.Windows.Input.ICommand))
                {
                    // The destroyer joins the same combined delegate as EnterKeyCommand's, so both
                    // are cleared in one invocation at release.
                    RegisterCommandDestroyer((System.Windows.Input.ICommand command) => { AssignValueCommand = command; });
                }
                currentValue = m_AssignValueCommand;
                if ((object)currentValue != (object)value)
                {
                    oldValue = currentValue;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    oldValueAsDisp = oldValue as System.IDisposable;
                    if (oldValueAsDisp != default(System.IDisposable))
                    {
                        oldValueAsDisp.Dispose();
                    }
                }
                global::System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Auto-property override with its own backing field, so reads and writes through this type
        /// do not touch the base m_Value.
        /// </summary>
        public override DrabeVex.Interop.MeshModifyFacetsManagerViewModel.OperationType Value
        {
            get;
            set;
        }
        /// <summary>
        /// Converts the text by member name or number into an OperationType via Enum.Parse; for
        /// example, "Create" yields OperationType.Create. Names are case-sensitive, an unknown name
        /// throws ArgumentException, and null throws ArgumentNullException. A numeric string such
        /// as "7" parses even when no member has that value.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // OperationType.Create.GetType() supplies the enum type itself, and any member of the
            // enum would give the same Type.
            Value = (DrabeVex.Interop.MeshModifyFacetsManagerViewModel.OperationType)(System.Enum.Parse(DrabeVex.Interop.MeshModifyFacetsManagerViewModel.OperationType.Create.GetType(), value));
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Unlike the other overrides, the false branch calls base.Dispose(false) without a
        /// try/finally. Both branches still reach the base, which acts only for true.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing == true)
            {
                try
                {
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
