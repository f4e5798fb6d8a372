/*
 * Wraps unmanaged records in disposable handle classes and builds binding-ready view-model bases
 * on top of them, once for a paste-modify model and once for a wireframe-divide model. Each handle
 * owns a pointer to a native record and frees it on either dispose path; the model handles also
 * read the manager interface pointer stored at the start of the record. Each base view model holds
 * a model handle and an observer handle, raises PropertyChanged and ErrorsChanged, and keeps a
 * deduplicated chain of property destroyers. Disposing a base runs that chain once, then disposes
 * the observer handle and finally the model handle. The derived dialog classes chain their Dispose
 * overrides down into it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

/// <summary>Implements a C# wrapper around an unmanaged type.</summary>
public sealed partial class NativeModelHandle7 : global::System.IDisposable
{
    /// <summary>Holds a reference to the unmanaged object referenced on the heap.</summary>
    private unsafe global::NativeInterop.NativeRecord64* pPtr;

    /// <summary>
    /// Both dispose paths free the record in the same way. pPtr is passed by ref, so
    /// NativeBlock.Free receives the field itself rather than a copy of it.
    /// </summary>
    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// The first pointer-sized slot of the record holds the IPasteModifyManager pointer, so pPtr is
    /// read as a pointer to a pointer and dereferenced once. GC.KeepAlive(this) keeps the handle
    /// reachable until that read is done, so finalization cannot free the record mid-read. The
    /// returned pointer has no such protection once the call returns.
    /// </summary>
    public unsafe IPasteModifyManager* GetModel()
    {
        IPasteModifyManager* model = *(IPasteModifyManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    /// <summary>
    /// Returns exactly what GetModel returns, so callers may use either one.
    /// </summary>
    public unsafe IPasteModifyManager* op_MemberSelection()
    {
        IPasteModifyManager* model = *(IPasteModifyManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    /// <summary>
    /// Hands the record pointer to Module1.ResetModelPointer. KeepAlive keeps the handle reachable
    /// for the whole native call.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetModelPointer(pPtr);
        global::System.GC.KeepAlive(this);
    }

    /// <summary>Releases the resources used by the current instance of the <see cref="NativeModelHandle7" /> class.</summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Both branches end in NativeBlock.Free; the flag only chooses which hook runs.
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    /// <summary>
    /// SuppressFinalize follows the free, so the runtime does not finalize this instance
    /// afterwards. KeepAlive keeps the object reachable until both calls have completed.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Implements a C# wrapper around an unmanaged type.</summary>
public sealed partial class ModelObserverHandle6 : global::System.IDisposable
{
    /// <summary>Holds a reference to the unmanaged object referenced on the heap.</summary>
    private unsafe global::NativeInterop.Blob16N60* pPtr;

    /// <summary>
    /// Follows the same lifetime pattern as NativeModelHandle7, but for the observer record. This
    /// handle has no model accessor, only reset and disposal.
    /// </summary>
    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Passes the observer record to Module1.ResetObserverPointer and keeps the handle alive during
    /// the call.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetObserverPointer(pPtr);
        global::System.GC.KeepAlive(this);
    }

    /// <summary>Releases the resources used by the current instance of the <see cref="ModelObserverHandle6" /> class.</summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class PasteModifyViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These strings are static, so they are shared by every instance rather than held per view
        /// model.
        /// </summary>
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing multicast delegate for PropertyChanged; the custom accessors below combine into
        /// it and remove from it.
        /// </summary>
        private PropertyChangedEventHandler _PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;

        /// <summary>
        /// Owns the native paste-modify model. It is readonly, so the handle reference cannot be
        /// swapped after construction, and Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::NativeModelHandle7 m_spNativeModel;

        /// <summary>
        /// Raw unmanaged pointer for derived classes. It is not a handle, and Dispose does not
        /// touch it.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Derived Destroy-prefixed methods set this true as their first step.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Observer handle, disposed before m_spNativeModel during Dispose(true).
        /// </summary>
        private readonly global::ModelObserverHandle6 m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast chain of destroyer methods. RegisterPropertyDestroyer builds it, and OnDispose
        /// consumes it once.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDispose()
        {
            // The chain is detached before it is invoked, so a destroyer that registers again, or
            // a reentrant Dispose, finds an empty chain and nothing runs twice. Destroyers run in
            // registration order. If one throws, the rest of the list is skipped and m_IsDisposed
            // stays false, but Dispose(bool) still releases both handles.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            // Reached only after every destroyer has returned normally.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized attribute locks on the instance for add and remove, so concurrent
            // subscriptions cannot lose each other's handler during Combine or Remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value);
            }
        }

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying to a local first means that a handler removed on another thread, between the
            // null check and the call, cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this._PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this view model. Derived classes pass the exact public property
            // name.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses the same locked add and remove pattern as PropertyChanged, here for validation
        /// errors.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(_ErrorsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(_ErrorsChanged, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this._ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(value0, value1);
            }
        }

        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged. The property name is sent as given, and a null
        /// or empty name is passed straight through.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::IPasteModifyManager* RawNativeModel
        {
            // Delegates to the handle's GetModel, then keeps this view model alive until the
            // pointer has been read. Callers get a raw pointer with no lifetime tracking; once
            // Dispose(true) has run, the handle's record has been freed.
            get
            {
                global::IPasteModifyManager* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Adds a destroyer only if an equal delegate is not already in the chain. Delegate
        /// equality compares target and method, so two new delegates for the same method on the
        /// same object count as one. For example, registering DestroyOKCommandProperty, then
        /// DestroyApplyCommandProperty, then DestroyOKCommandProperty again leaves a chain of two,
        /// run in the first order. Delegate.Combine on a null chain just returns destroyer.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The finalizer path does nothing in this base: destroyers and handles are touched
            // only when disposing is true.
            if (disposing)
            {
                // Nested finally blocks fix the cleanup order: destroyers first, then the observer
                // handle, then the model handle. Each later step still runs if an earlier one
                // throws.
                try
                {
                    OnDispose();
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

        /// <summary>
        /// Dispose(bool) is virtual, so the most derived override runs first and chains down to
        /// this base.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            // Tells the runtime not to finalize this object after explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}

namespace DrabeVex.ViewModels
{
    /// <summary>
    /// Dialog layer over PasteModifyViewModelBase. It adds OK, Apply, Cancel and Help command
    /// properties and a disposal flag of its own, then chains into the base.
    /// </summary>
    public class DialogViewModel5 : PasteModifyViewModelBase, System.IDisposable
    {
        private bool m_IsDisposed = false;

        private ICommand m_OKCommand = null;

        private ICommand m_ApplyCommand = null;

        private ICommand m_CancelCommand = null;

        private ICommand m_HelpCommand = null;

        /// <summary>
        /// Assigns the same value the field initializer already gave. The base constructor has
        /// already run before this body.
        /// </summary>
        public DialogViewModel5()
        {
            m_IsDisposed = false;
        }

        /// <summary>
        /// Browsable(false) keeps these commands out of property-grid views, which the base type's
        /// ExpandableObjectConverter would otherwise expand.
        /// </summary>
        [Browsable(false)]
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Clears OKCommand, notifies, and then disposes the old command if it is disposable.
        /// m_InPropertyDestroyer is inherited from PasteModifyViewModelBase.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        [Browsable(false)]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        /// <summary>
        /// Follows the same clear, notify and dispose order, for ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("CancelCommand")]
        [Browsable(false)]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        /// <summary>
        /// Follows the same order for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        [Browsable(false)]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        /// <summary>
        /// Follows the same order for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand value = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            ((object)value as global::System.IDisposable)?.Dispose();
        }

        /// <summary>
        /// This layer is marked disposed inside try, and finally always calls base.Dispose(true).
        /// That way PasteModifyViewModelBase still runs the destroyers and releases both handles
        /// even if this step throws. base.Dispose(false) does nothing in that base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.m_IsDisposed == false)
                    {
                        this.m_IsDisposed = true;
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

    /// <summary>
    /// Adds five editable boolean settings on top of the dialog commands. Each field has a
    /// destroyer with the same clear, notify and dispose order.
    /// </summary>
    public class PasteModifyManagerViewModel : DialogViewModel5
    {
        private EditableBoolViewModel m_SetToMainColor = null;

        private EditableBoolViewModel m_SetToMainLineStyle = null;

        private EditableBoolViewModel m_SetToMainPointStyle = null;

        private EditableBoolViewModel m_SetToMainLineWidth = null;   

        private EditableBoolViewModel m_SetToMainLevel = null;

        /// <summary>
        /// The explicit as cast and null check do what ?.Dispose does in the other destroyers: a
        /// null field or a non-disposable value is skipped.
        /// </summary>
        private void DestroySetToMainColorProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainColor;
            this.m_SetToMainColor = null;
            this.RaisePropertyChanged("SetToMainColor");
            global::System.IDisposable disposable = value as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroySetToMainLineStyleProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainLineStyle;
            this.m_SetToMainLineStyle = null;
            this.RaisePropertyChanged("SetToMainLineStyle");
            global::System.IDisposable disposable = value as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroySetToMainPointStyleProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainPointStyle;
            this.m_SetToMainPointStyle = null;
            this.RaisePropertyChanged("SetToMainPointStyle");
            global::System.IDisposable disposable = value as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroySetToMainLineWidthProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainLineWidth;
            this.m_SetToMainLineWidth = null;
            this.RaisePropertyChanged("SetToMainLineWidth");
            global::System.IDisposable disposable = value as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// The notification name must match the bound property name for views to refresh.
        /// </summary>
        private void DestroySetToMainLevelProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel value = this.m_SetToMainLevel;
            this.m_SetToMainLevel = null;
            this.RaisePropertyChanged("SetToMainLevel");
            global::System.IDisposable disposable = value as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// This flag is private, so it is separate from DialogViewModel5's flag of the same name;
        /// each layer tracks its own state.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Three overrides chain from here: this one, then DialogViewModel5, then the base, which
        /// releases the destroyers and handles.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.m_IsDisposed == false)
                    {
                        this.m_IsDisposed = true;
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

/// <summary>Implements a C# wrapper around an unmanaged type.</summary>
public sealed partial class WireframeNativeModelHandle : global::System.IDisposable
{
    /// <summary>Holds a reference to the unmanaged object referenced on the heap.</summary>
    private unsafe global::NativeInterop.NativeRecord102* pPtr;

    /// <summary>
    /// Same lifetime pattern as NativeModelHandle7, but this record holds an
    /// IWireframeDivideManager pointer.
    /// </summary>
    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Reads the first slot of the wireframe record as the manager pointer and keeps the handle
    /// reachable until the read is done.
    /// </summary>
    public unsafe IWireframeDivideManager* GetModel()
    {
        IWireframeDivideManager* model = *(IWireframeDivideManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    /// <summary>
    /// Returns the same pointer as GetModel.
    /// </summary>
    public unsafe IWireframeDivideManager* op_MemberSelection()
    {
        IWireframeDivideManager* model = *(IWireframeDivideManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    /// <summary>
    /// Passes the record to Module1.ResetWireframeModelPointer while keeping the handle alive.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetWireframeModelPointer(pPtr);
        global::System.GC.KeepAlive(this);
    }

    /// <summary>Releases the resources used by the current instance of the <see cref="WireframeNativeModelHandle" /> class.</summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    /// <summary>
    /// Frees the record first, then suppresses finalization, so the runtime does not finalize this
    /// instance afterwards.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>Implements a C# wrapper around an unmanaged type.</summary>
public sealed partial class WireframeObserverHandle : global::System.IDisposable
{
    /// <summary>Holds a reference to the unmanaged object referenced on the heap.</summary>
    private unsafe global::NativeInterop.Blob16N68* pPtr;

    /// <summary>
    /// Observer counterpart for the wireframe model; it offers only reset and disposal.
    /// </summary>
    private unsafe void OnDispose()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void OnFinalize()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Passes the observer record to Module1.ResetWireframeObserverPointer and keeps the handle
    /// alive during the call.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetWireframeObserverPointer(pPtr);
        global::System.GC.KeepAlive(this);
    }

    /// <summary>Releases the resources used by the current instance of the <see cref="WireframeObserverHandle" /> class.</summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeDivideViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler _PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> _ErrorsChanged;

        /// <summary>
        /// Owns the wireframe model handle; Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::WireframeNativeModelHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Wireframe observer handle, disposed before the model handle.
        /// </summary>
        private readonly global::WireframeObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        /// <summary>Runs every registered property destroyer once: each clears its property and disposes the old value.</summary>
        private void OnDispose()
        {
            // Same detach-then-invoke pattern as the paste-modify base: destroyers run once, in
            // registration order. A throw skips the remaining destroyers but not the handle
            // cleanup.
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
            // Instance-locked add and remove keep concurrent subscriptions consistent.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value);
            }
        }

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The local copy guards against a handler being removed between the check and the
            // call.
            PropertyChangedEventHandler propertyChanged = this._PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(_ErrorsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(_ErrorsChanged, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this._ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::IWireframeDivideManager* RawNativeModel
        {
            get
            {
                // Raw wireframe manager pointer read through the handle; it has no lifetime
                // tracking of its own.
                global::IWireframeDivideManager* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Deduplicates by delegate equality (target and method), so registering the same destroyer
        /// again leaves one entry.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path cleans up; with disposing false, destroyers and handles are
            // left untouched.
            if (disposing)
            {
                // Destroyers run first, then the observer, then the model, and the finally blocks
                // make each later step run even if an earlier one throws.
                try
                {
                    OnDispose();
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

        /// <summary>
        /// Runs the most derived Dispose(bool) override, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
