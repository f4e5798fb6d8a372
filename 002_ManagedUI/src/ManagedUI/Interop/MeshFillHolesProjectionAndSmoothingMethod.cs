/*
 * Wraps two kinds of editable native objects, projection types and smoothing methods, as bindable
 * settings. For each kind, one sealed handle owns a native block whose first slot holds the target
 * pointer, and another owns an observer block. A view-model base owns both handles, raises
 * PropertyChanged and ErrorsChanged, and tears down in a fixed order: command setters are called
 * with null, the native block is reset, then the observer handle and the native handle are freed.
 * A setting base adds an EnterKey command that forwards to the native object, and the concrete
 * setting adds an AssignValue command that parses text into the matching enum.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeProjectionHandle :
    IDisposable
{
    /// <summary>
    /// Block whose first pointer-sized slot holds the wrapped projection pointer;
    /// GetNativeProjection and op_MemberSelection read it back from there.
    /// </summary>
    private NativeLayouts.NativeBlock16_30* pPtr;

    public NativeProjectionHandle(IMeshFillHolesManager.IEditableProjectionType* target)
    {
        // The handle keeps only the block address; the target pointer reaches the block solely
        // through NativeBlock.New.
        this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_30>(target);
    }

    private void DestroyNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// The finalize path frees the block exactly as the dispose path does, so Dispose(false)
    /// releases the native memory too.
    /// </summary>
    private void FinalizeNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public IMeshFillHolesManager.IEditableProjectionType* GetNativeProjection()
    {
        // Treats the block address as a pointer to a pointer and dereferences it, so the result is
        // whatever the first slot holds right now.
        IMeshFillHolesManager.IEditableProjectionType* objectPointer = *(IMeshFillHolesManager.IEditableProjectionType**)this.pPtr;
        GC.KeepAlive(this);
        return objectPointer;
    }

    /// <summary>
    /// Returns the same first-slot pointer as GetNativeProjection; SpecialName marks it as an
    /// operator-style method.
    /// </summary>
    [SpecialName]
    public IMeshFillHolesManager.IEditableProjectionType* op_MemberSelection()
    {
        IMeshFillHolesManager.IEditableProjectionType* result = *(IMeshFillHolesManager.IEditableProjectionType**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        // ProjectionViewModelBase calls this from ReleaseModel before it disposes the handle, so
        // the block is still allocated when it is passed here.
        Module1.ResetNativeProjection(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        // Tells the runtime not to finalize this object once the block has been freed explicitly.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class ProjectionObserverHandle :
    IDisposable
{
    /// <summary>
    /// Observer block, created with a null target and given an observer only through reset.
    /// </summary>
    private NativeLayouts.NativeBlock16_107* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public ProjectionObserverHandle()
    {
        this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_107>(null);
    }

    private void DestroyNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public void reset(ManagedUI.Interop.ProjectionObserverNative* ptr)
    {
        // Passes both the block and the observer pointer to Module1; the handle keeps no separate
        // copy of ptr.
        Module1.ResetProjectionObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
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
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using DrabeVex.Interop;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ProjectionViewModelBase :
        INotifyPropertyChanged,
        INotifyDataErrorInfo,
        IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged, combined and removed by hand in the custom
        /// accessors below.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the block holding the native projection pointer; RawNativeModel reads through it.
        /// </summary>
        protected readonly NativeProjectionHandle m_spNativeModel;
        private readonly ProjectionObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer. Each entry is a command property
        /// setter, and ReleaseModel calls all of them with null.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// ReleaseModel invokes these through DynamicInvoke with one null argument, so each must
        /// take a single parameter that accepts null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe ProjectionViewModelBase(IMeshFillHolesManager.IEditableProjectionType* nativeModel)
        {
            // Both handles exist before any derived constructor runs, so an EnterKey lambda built
            // later always has a handle to read through.
            this.m_spNativeModel = new NativeProjectionHandle(nativeModel);
            this.m_spModelObserverImpl = new ProjectionObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        private void ReleaseModel()
        {
            // Invoking the combined delegate with null runs each registered setter in registration
            // order. Each setter nulls its command, raises PropertyChanged and disposes the old
            // command. The field is cleared afterwards, so a second release skips this step.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer.Invoke(obj: null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The block is reset only after the commands have been replaced with null and
            // disposed.
            this.m_spNativeModel.reset();
            this.m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a subscription while the delegates are combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(a: this.m_PropertyChanged,
                                                                                       b: value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(source: this.m_PropertyChanged,
                                                                                      value: value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot cause a null reference.
            PropertyChangedEventHandler eventDelegate = this.m_PropertyChanged;
            if (eventDelegate != null)
            {
                eventDelegate.Invoke(sender: value0,
                                     e: value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always reports this instance as sender; a null or empty propertyName is passed
            // through as given, which WPF reads as all properties changed.
            this.raise_PropertyChanged(value0: this,
                                       value1: new PropertyChangedEventArgs(propertyName: propertyName));
        }

        /// <summary>
        /// Getter-only auto property with no initializer, so it returns false unless a derived
        /// class overrides it.
        /// </summary>
        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(a: this.m_ErrorsChanged,
                                                                                                  b: value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(source: this.m_ErrorsChanged,
                                                                                                 value: value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventDelegate = this.m_ErrorsChanged;
            if (eventDelegate != null)
            {
                eventDelegate.Invoke(sender: value0,
                                     e: value1);
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // Returns an empty sequence for every property name, including null.
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(value0: this,
                                     value1: new DataErrorsChangedEventArgs(propertyName: propertyName));
        }

        public unsafe IMeshFillHolesManager.IEditableProjectionType* RawNativeModel
        {
            get
            {
                // Reads the first slot of the handle's block on every access, so callers get the
                // pointer as it stands now, not a cached copy.
                IMeshFillHolesManager.IEditableProjectionType* result = this.m_spNativeModel.GetNativeProjection();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Delegate.Combine appends, so a setter registered twice runs twice at teardown. This
            // is harmless because the second run finds the field already null and changes nothing.
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(a: this.m_CommandDestroyer,
                                                                         b: setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) does nothing in this class; only the explicit path releases commands
            // and frees the blocks.
            if (disposing)
            {
                try
                {
                    // The nested finally blocks free both handles even if a setter, a
                    // PropertyChanged handler or the reset throws; the exception still propagates
                    // after cleanup.
                    this.ReleaseModel();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // Freed last, after ReleaseModel has already reset this handle's block.
                        this.m_spNativeModel.Dispose();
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

    public abstract class ProjectionTypeSettingBase :
        ProjectionViewModelBase
    {
        private ICommand m_EnterKeyCommand;
        private MeshFillHolesManagerViewModel.ProjectionType m_Value;

        protected unsafe ProjectionTypeSettingBase(IMeshFillHolesManager.IEditableProjectionType* nativeModel) : base(nativeModel)
        {
            // The lambda reads RawNativeModel only when the command executes, so running it
            // requires the native handle to still hold a live block.
            this.EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->EnterKey());
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Registration happens before the equality check, so assigning the current
                    // non-null command again still adds another teardown entry.
                    RegisterCommandDestroyer(setter: command => this.EnterKeyCommand = command);
                }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged(propertyName: "EnterKeyCommand");
                    // Listeners are told about the new command before the old one is disposed; a
                    // command that does not implement IDisposable is simply dropped.
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null)
                    {
                        toDispose.Dispose();
                    }
                }
                // Keeps this wrapper reachable until the setter returns, so it cannot be finalized
                // while the native block might still be needed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Field-backed and silent: setting it raises no PropertyChanged and does not touch the
        /// native object.
        /// </summary>
        public virtual MeshFillHolesManagerViewModel.ProjectionType Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// These flags are plain auto properties with one-byte bool marshaling; setting them raises
        /// no change notice and writes nothing to the native side.
        /// </summary>
        public bool IsEnabled { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Forwards the same flag to ProjectionViewModelBase, which tears down only when it is
            // true.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class ProjectionTypeSetting :
        ProjectionTypeSettingBase
    {
        private ICommand m_AssignValueCommand;

        public unsafe ProjectionTypeSetting(IMeshFillHolesManager.IEditableProjectionType* nativeModel) : base(nativeModel)
        {
            // This runs after the base constructor, so EnterKey is registered before AssignValue.
            // Teardown therefore nulls EnterKeyCommand first.
            this.AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(this.OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(setter: command => this.AssignValueCommand = command);
                }
                ICommand previous = m_AssignValueCommand;
                if (previous != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged(propertyName: "AssignValueCommand");
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null)
                    {
                        toDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public override MeshFillHolesManagerViewModel.ProjectionType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Parsing is case-sensitive and also takes numeric text, so "3" gives underlying value
            // 3 even if no member has it. Null text throws ArgumentNullException, and unmatched
            // text throws ArgumentException, so Value keeps its previous value.
            Value = (MeshFillHolesManagerViewModel.ProjectionType)Enum.Parse(typeof(MeshFillHolesManagerViewModel.ProjectionType), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

public sealed unsafe partial class NativeSmoothingMethodHandle :
    IDisposable
{
    /// <summary>
    /// Block whose first pointer-sized slot holds the wrapped smoothing-method pointer.
    /// </summary>
    private NativeLayouts.NativeBlock16_31* pPtr;

    public NativeSmoothingMethodHandle(IMeshFillHolesManager.IEditableSmoothingMethod* target)
    {
        // As with the projection handle, the target pointer reaches the block only through
        // NativeBlock.New.
        this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_31>(target);
    }

    private void DestroyNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public IMeshFillHolesManager.IEditableSmoothingMethod* GetNativeSmoothingMethod()
    {
        // Reads the first slot of the block as a pointer, giving whatever address it holds at this
        // moment.
        IMeshFillHolesManager.IEditableSmoothingMethod* objectPointer = *(IMeshFillHolesManager.IEditableSmoothingMethod**)this.pPtr;
        GC.KeepAlive(this);
        return objectPointer;
    }

    [SpecialName]
    public IMeshFillHolesManager.IEditableSmoothingMethod* op_MemberSelection()
    {
        IMeshFillHolesManager.IEditableSmoothingMethod* result = *(IMeshFillHolesManager.IEditableSmoothingMethod**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        // Called by SmoothingMethodViewModelBase.ReleaseModel while the block is still allocated,
        // before the handle itself is disposed.
        Module1.ResetNativeSmoothingMethod(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        // Both Dispose paths free the same block; suppressing finalization stops the runtime from
        // finalizing this object after the explicit free.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class SmoothingMethodObserverHandle :
    IDisposable
{
    /// <summary>
    /// Observer block created with a null target; an observer pointer is supplied only through
    /// reset.
    /// </summary>
    private NativeLayouts.NativeBlock16_108* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public SmoothingMethodObserverHandle()
    {
        this.pPtr = NativeBlock.New<NativeLayouts.NativeBlock16_108>(null);
    }

    private void DestroyNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    private void FinalizeNative()
    {
        NativeBlock.Free(ref this.pPtr);
    }

    public void reset(ManagedUI.Interop.SmoothingObserverNative* ptr)
    {
        // Passes both the block and the observer pointer to Module1; the handle keeps no copy of
        // ptr itself.
        Module1.ResetSmoothingMethodObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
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
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using DrabeVex.Interop;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SmoothingMethodViewModelBase :
        INotifyPropertyChanged,
        INotifyDataErrorInfo,
        IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the block holding the native smoothing-method pointer, which RawNativeModel reads
        /// through.
        /// </summary>
        protected readonly NativeSmoothingMethodHandle m_spNativeModel;
        private readonly SmoothingMethodObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Grown by RegisterCommandDestroyer, called once with null by ReleaseModel, then cleared.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe SmoothingMethodViewModelBase(IMeshFillHolesManager.IEditableSmoothingMethod* nativeModel)
        {
            this.m_spNativeModel = new NativeSmoothingMethodHandle(nativeModel);
            this.m_spModelObserverImpl = new SmoothingMethodObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        private void ReleaseModel()
        {
            // Each registered setter runs with null in registration order. A setter registered
            // twice runs twice, and the second run is a no-op because the field is already null.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer.Invoke(obj: null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The reset happens after all commands have been nulled and disposed, while the block
            // is still allocated.
            this.m_spNativeModel.reset();
            this.m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns a new delegate, and the Synchronized lock keeps two
                // concurrent subscribers from overwriting each other.
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(a: this.m_PropertyChanged,
                                                                                       b: value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(source: this.m_PropertyChanged,
                                                                                      value: value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // A local copy keeps the check and the call on the same delegate, even if a handler is
            // removed concurrently.
            PropertyChangedEventHandler eventDelegate = this.m_PropertyChanged;
            if (eventDelegate != null)
            {
                eventDelegate.Invoke(sender: value0,
                                     e: value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(value0: this,
                                       value1: new PropertyChangedEventArgs(propertyName: propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(a: this.m_ErrorsChanged,
                                                                                                  b: value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(source: this.m_ErrorsChanged,
                                                                                                 value: value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventDelegate = this.m_ErrorsChanged;
            if (eventDelegate != null)
            {
                eventDelegate.Invoke(sender: value0,
                                     e: value1);
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // Always empty, whatever name is asked for, including null.
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(value0: this,
                                     value1: new DataErrorsChangedEventArgs(propertyName: propertyName));
        }

        public unsafe IMeshFillHolesManager.IEditableSmoothingMethod* RawNativeModel
        {
            get
            {
                // Not cached: each access reads the block's first slot again.
                IMeshFillHolesManager.IEditableSmoothingMethod* result = this.m_spNativeModel.GetNativeSmoothingMethod();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Appends the setter; a null setter adds nothing, since Delegate.Combine returns the
            // other operand.
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(a: this.m_CommandDestroyer,
                                                                         b: setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Teardown happens only on the explicit path; Dispose(false) leaves the commands and
            // handles untouched.
            if (disposing)
            {
                try
                {
                    // If this throws, the finally blocks still dispose the observer handle and
                    // then the native handle.
                    this.ReleaseModel();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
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

    public abstract class SmoothingMethodSettingBase :
        SmoothingMethodViewModelBase
    {
        private ICommand m_EnterKeyCommand;
        private MeshFillHolesManagerViewModel.SmoothingMethod m_Value;

        protected unsafe SmoothingMethodSettingBase(IMeshFillHolesManager.IEditableSmoothingMethod* nativeModel) : base(nativeModel)
        {
            // The native pointer is read at execution time, so the command needs the handle's
            // block to still be allocated when it runs.
            this.EnterKeyCommand = new QuameFen.MVVM.ActionCommand(() => this.RawNativeModel->EnterKey());
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Every non-null assignment registers, even when the same command is assigned
                    // again.
                    RegisterCommandDestroyer(setter: command => this.EnterKeyCommand = command);
                }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged(propertyName: "EnterKeyCommand");
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null)
                    {
                        toDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Field-backed with no change notice; SmoothingMethodSetting overrides it with an auto
        /// property.
        /// </summary>
        public virtual MeshFillHolesManagerViewModel.SmoothingMethod Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Plain auto properties; setting them neither raises PropertyChanged nor writes to the
        /// native object.
        /// </summary>
        public bool IsEnabled { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class SmoothingMethodSetting :
        SmoothingMethodSettingBase
    {
        private ICommand m_AssignValueCommand;

        public unsafe SmoothingMethodSetting(IMeshFillHolesManager.IEditableSmoothingMethod* nativeModel) : base(nativeModel)
        {
            // Created after the base constructor has set EnterKeyCommand, so teardown nulls
            // EnterKey before AssignValue.
            this.AssignValueCommand = new QuameFen.MVVM.RelayParameterizedCommand(this.OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(setter: command => this.AssignValueCommand = command);
                }
                ICommand previous = m_AssignValueCommand;
                if (previous != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged(propertyName: "AssignValueCommand");
                    IDisposable toDispose = previous as IDisposable;
                    if (toDispose != null)
                    {
                        toDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public override MeshFillHolesManagerViewModel.SmoothingMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Case-sensitive parse that also accepts numeric text, such as "5" giving underlying
            // value 5. Null or unmatched text throws before Value is assigned.
            Value = (MeshFillHolesManagerViewModel.SmoothingMethod)Enum.Parse(typeof(MeshFillHolesManagerViewModel.SmoothingMethod), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Passes the flag unchanged to SmoothingMethodViewModelBase, which does the teardown
            // only when it is true.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
