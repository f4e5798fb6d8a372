/*
 * Bridges a native paste modify manager to data binding. PasteModifyModelHandle keeps the manager
 * pointer in a natively allocated block, and ModelObserverHandle keeps a second block for observer
 * callbacks. NativeModelViewModelBase2 owns one of each and provides change notification, an empty
 * error report and ordered teardown. CommandViewModelBase adds OK, Apply, Cancel and Help
 * commands, and PasteModifyManagerViewModel adds five flags built on the addresses of the
 * manager's SetToMain members. Assigning a command or flag registers a destroyer; Dispose runs the
 * destroyers with null, resets the model handle, and then frees the observer block and the model
 * block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;


/// <summary>
/// ペースト修正マネージャのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class PasteModifyModelHandle : IDisposable
{
    /// <summary>
    /// GetModel and op_MemberSelection read the first 64 bits of this block; ReleaseModel and
    /// FinalizeModel pass it by reference to NativeBlock.Free.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_57* pPtr;
    /// <summary>
    /// Allocates the native block that holds the given manager pointer in its first slot.
    /// </summary>
    public unsafe PasteModifyModelHandle(global::IPasteModifyManager* nativeModel)
    {
        pPtr = global::NativeBlock.New<global::NativeLayouts.NativeBlock16_57>(nativeModel);
    }
    /// <summary>
    /// Frees the native block on the explicit dispose path.
    /// </summary>
    private unsafe void ReleaseModel()
    {
        global::NativeBlock.Free(ref pPtr);
    }
    /// <summary>
    /// Frees the native block on the finalizer path.
    /// </summary>
    private unsafe void FinalizeModel()
    {
        global::NativeBlock.Free(ref pPtr);
    }
    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    public unsafe global::IPasteModifyManager* GetModel()
    {
        // The read is valid only while the block is allocated, that is, before Dispose.
        var ret = *(long*) pPtr;
        // Keeps this handle reachable until the read is finished, so it cannot be treated as dead
        // while pPtr is in use.
        GC.KeepAlive(this);
        return (global::IPasteModifyManager*) ret;
    }
    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    [SpecialName]
    public unsafe global::IPasteModifyManager* op_MemberSelection()
    {
        // Identical to GetModel, so both return the same pointer for the same block state.
        var ret = *(long*) pPtr;
        GC.KeepAlive(this);
        return (global::IPasteModifyManager*) ret;
    }
    public unsafe void reset()
    {
        // NativeModelViewModelBase2 calls this during teardown, after all commands and flags are
        // cleared and before the block is freed.
        Module1.ResetPasteModifyManager(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Both branches free the same block; the flag only selects the helper, and the bool is
    /// marshalled as one byte.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseModel();
        }
        else
        {
            FinalizeModel();
        }
    }
    /// <summary>
    /// After the block is freed, SuppressFinalize tells the runtime not to finalize this object.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
/// <summary>
/// ペースト修正マネージャのオブザーバーのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class ModelObserverHandle : IDisposable
{
    /// <summary>
    /// Freed on either dispose path; reset passes it to Module1 together with a callbacks pointer.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_130* pPtr;
    /// <summary>
    /// Allocates the native block with no observer in it; reset puts one there.
    /// </summary>
    public unsafe ModelObserverHandle()
    {
        pPtr = global::NativeBlock.New<global::NativeLayouts.NativeBlock16_130>(null);
    }
    /// <summary>
    /// Frees the native block on the explicit dispose path.
    /// </summary>
    private unsafe void ReleaseObserver()
    {
        global::NativeBlock.Free(ref pPtr);
    }
    /// <summary>
    /// Frees the native block on the finalizer path.
    /// </summary>
    private unsafe void FinalizeObserver()
    {
        global::NativeBlock.Free(ref pPtr);
    }
    /// <summary>
    /// 指定されたスマートポインタが管理するインターフェースへのポインタに置き換えます。
    /// </summary>
    /// <param name="ptr">交換後のスマートポインタが管理するインターフェースへのポインタです。</param>
    public unsafe void reset(ManagedUI.Interop.NativeObserverCallbacks* ptr)
    {
        // Module1.ResetPasteModifyObserver receives the block and the new callbacks pointer;
        // KeepAlive holds the handle live until the call returns.
        Module1.ResetPasteModifyObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Mirrors PasteModifyModelHandle.Dispose: either flag frees the observer block once, through
    /// its own helper.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseObserver();
        }
        else
        {
            FinalizeObserver();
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
    /// <summary>
    /// オブザーバーインターフェースの購読者側に当たる、
    /// .NET 側に位置する共通的な基底クラス。
    /// </summary>
    /// <remarks>
    /// <para>
    ///     ネイティブ側のオブザーバーを直接購読することができず、
    ///     間接的に管理された .NET 側にブリッジしている。
    /// </para>
    /// </remarks>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NativeModelViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// Allocates both native blocks before any derived constructor runs, so the commands and
        /// flags created there can already use RawNativeModel.
        /// </summary>
        public unsafe NativeModelViewModelBase2(global::IPasteModifyManager* nativeModel)
        {
            this.m_spNativeModel = new global::PasteModifyModelHandle(nativeModel);
            this.m_spModelObserverImpl = new global::ModelObserverHandle();
            this.m_PropertyDestroyers = new List<Delegate>();
        }
        /// <summary>
        /// Backing delegate for PropertyChanged; each add or remove stores a new combined delegate.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // do not lose each other's changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Reading the field into a local first keeps a concurrent remove from nulling the
            // handler between the test and the call.
            var handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Always uses this object as sender; setters pass their own name, for example
        /// "SetToMainColor".
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Backing delegate for INotifyDataErrorInfo; RaiseErrorsChanged is the only method here
        /// that fires it.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            var handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Always false, and GetErrors returns an empty array for any name, so bindings never show
        /// validation errors.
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
        /// Reset during managed teardown and disposed last, after the observer handle.
        /// </summary>
        protected readonly global::PasteModifyModelHandle m_spNativeModel;
        /// <summary>
        /// Freed in Dispose(true) between DestroyManagedResources and the model handle.
        /// </summary>
        private readonly global::ModelObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast delegate of the command setters, run once with null and then cleared.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// The flag setters registered by derived classes, stored as Delegate and called through
        /// DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        /// <summary>
        /// Fetches the pointer through the handle on each access, so the command lambdas read it at
        /// execution time rather than at construction.
        /// </summary>
        public unsafe global::IPasteModifyManager* RawNativeModel
        {
            get
            {
                var ret = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// One entry is added for each non-null assignment. A duplicate is harmless, because its
        /// later null call finds the field already null and does nothing.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Delegate.Combine appends, so the command setters run in order of first assignment: OK,
        /// Apply, Cancel, Help.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }
        private void DestroyManagedResources()
        {
            // Calling the combined delegate with null clears all four commands. Each setter raises
            // PropertyChanged and disposes its old command if that command is IDisposable.
            var destroyCommand = m_CommandDestroyer;
            if (destroyCommand != null)
            {
                destroyCommand(default);
                m_CommandDestroyer = default;
            }
            // Runs the flag setters in list order: SetToMainColor, SetToMainLineStyle,
            // SetToMainPointStyle, SetToMainLineWidth, SetToMainLevel. A setter exception arrives
            // wrapped in TargetInvocationException and ends the loop, but Dispose's finally blocks
            // still free both native blocks.
            var en = m_PropertyDestroyers.GetEnumerator();
            while (en.MoveNext())
            {
               var itr = en.Current;
               var args = new object[]{ default };
               itr.DynamicInvoke(args);
            }
            // Reached only after every wrapper has been set to null and disposed, and before
            // either block is freed.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        /// <summary>
        /// Nested finally blocks keep the order managed cleanup, then observer block, then model
        /// block, even when an earlier step throws. The false branch calls
        /// DestroyUnmanagedResources, whose body is empty, so that path releases nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyManagedResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
            else
            {
                this.DestroyUnmanagedResources();
            }
        }
        private void DestroyUnmanagedResources()
        {
        }
        /// <summary>
        /// Calls the virtual overload, so derived classes run their own steps and then chain to the
        /// base.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace DrabeVex.Interop
{
    /// <summary>
    /// ペースト修正マネージャに対応する、
    /// .NET 側に位置する ViewModel クラス。
    ///  </summary>
    public class CommandViewModelBase : NativeModelViewModelBase2, IDisposable
    {
        /// <summary>
        /// Runs after the base constructor, so both handles exist. Each lambda dereferences
        /// RawNativeModel only when its command executes.
        /// </summary>
        public unsafe CommandViewModelBase(global::IPasteModifyManager* nativeModel) : base(nativeModel)
        {
            // The type name is fully qualified because this file does not import the QuameFen.MVVM
            // namespace.
            OKCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new QuameFen.MVVM.ActionCommand(() => RawNativeModel->Help());
        }

        #region OKCommand プロパティ
        /// <summary>
        /// Backing field; only the constructor and the registered destroyer assign it, through the
        /// private setter.
        /// </summary>
        private ICommand m_OKCommand;
        [Browsable(false)]
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
            private set
            {
                // Every non-null assignment registers a setter; the base calls it with null during
                // teardown, and that call clears this property.
                if (value != default)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                // Reference comparison: assigning the same command, or null to a null field, skips
                // both notification and disposal.
                if (m_OKCommand != value)
                {
                    var old = m_OKCommand;
                    m_OKCommand = value;
                    // Bindings see the new value before the old command is disposed, and the old
                    // command is disposed only if it implements IDisposable.
                    RaisePropertyChanged("OKCommand");
                    (old as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region ApplyCommand プロパティ
        /// <summary>
        /// Same register, compare, notify and dispose order as OKCommand; its destroyer runs
        /// second.
        /// </summary>
        private ICommand m_ApplyCommand;
        [Browsable(false)]
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            private set
            {
                if (value != default)
                {
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }
                if (m_ApplyCommand != value)
                {
                    var old = m_ApplyCommand;
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    (old as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region CancelCommand プロパティ
        /// <summary>
        /// Same pattern as OKCommand; its destroyer runs third.
        /// </summary>
        private ICommand m_CancelCommand;
        [Browsable(false)]
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            private set
            {
                if (value != default)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                if (m_CancelCommand != value)
                {
                    var old = m_CancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    (old as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region HelpCommand プロパティ
        /// <summary>
        /// Same pattern as OKCommand; its destroyer runs last of the four.
        /// </summary>
        private ICommand m_HelpCommand;
        [Browsable(false)]
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            private set
            {
                if (value != default)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                if (m_HelpCommand != value)
                {
                    var old = m_HelpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    (old as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        /// <summary>
        /// Adds no steps of its own; both branches call the base from inside a finally.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
    public class PasteModifyManagerViewModel : CommandViewModelBase
    {
        /// <summary>
        /// The base constructors have already allocated the handles and created the commands, so
        /// these five flag destroyers are registered after the command destroyers.
        /// </summary>
        public unsafe PasteModifyManagerViewModel(global::IPasteModifyManager* nativeModel) : base(nativeModel)
        {
            // Each wrapper receives the address of a member inside the native manager, not its
            // current value.
            SetToMainColor = new EditableBoolViewModel(&nativeModel->SetToMainColor);
            SetToMainLineStyle = new EditableBoolViewModel(&nativeModel->SetToMainLineStyle);
            SetToMainPointStyle = new EditableBoolViewModel(&nativeModel->SetToMainPointStyle);
            SetToMainLineWidth = new EditableBoolViewModel(&nativeModel->SetToMainLineWidth);
            SetToMainLevel = new EditableBoolViewModel(&nativeModel->SetToMainLevel);
        }

        #region SetToMainColor プロパティ
        /// <summary>
        /// Disposed when replaced, or when its destroyer assigns null during teardown.
        /// </summary>
        private EditableBoolViewModel m_SetToMainColor;
        public EditableBoolViewModel SetToMainColor
        {
            get { return m_SetToMainColor; }
            private set
            {
                // Registers a lambda of the Action<EditableBoolViewModel> shape that
                // RegisterPropertyDestroyer takes; this one is called first when the list runs.
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => SetToMainColor = viewModel);
                }
                // Skips notification and disposal when the same reference is assigned again, so a
                // repeated null does nothing.
                if (m_SetToMainColor != value)
                {
                    var old = m_SetToMainColor;
                    m_SetToMainColor = value;
                    // Listeners are told before the old wrapper is disposed; the old wrapper is
                    // always an EditableBoolViewModel, so it is disposed directly.
                    RaisePropertyChanged("SetToMainColor");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region SetToMainLineStyle プロパティ
        /// <summary>
        /// Same pattern as SetToMainColor; its destroyer runs second in the list.
        /// </summary>
        private EditableBoolViewModel m_SetToMainLineStyle;
        public EditableBoolViewModel SetToMainLineStyle
        {
            get { return m_SetToMainLineStyle; }
            private set
            {
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => SetToMainLineStyle = viewModel);
                }
                if (m_SetToMainLineStyle != value)
                {
                    var old = m_SetToMainLineStyle;
                    m_SetToMainLineStyle = value;
                    RaisePropertyChanged("SetToMainLineStyle");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region SetToMainPointStyle プロパティ
        /// <summary>
        /// Same pattern as SetToMainColor; its destroyer runs third.
        /// </summary>
        private EditableBoolViewModel m_SetToMainPointStyle;
        public EditableBoolViewModel SetToMainPointStyle
        {
            get { return m_SetToMainPointStyle; }
            private set
            {
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => SetToMainPointStyle = viewModel);
                }
                if (m_SetToMainPointStyle != value)
                {
                    var old = m_SetToMainPointStyle;
                    m_SetToMainPointStyle = value;
                    RaisePropertyChanged("SetToMainPointStyle");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region SetToMainLineWidth プロパティ
        /// <summary>
        /// Same pattern as SetToMainColor; its destroyer runs fourth.
        /// </summary>
        private EditableBoolViewModel m_SetToMainLineWidth;
        public EditableBoolViewModel SetToMainLineWidth
        {
            get { return m_SetToMainLineWidth; }
            private set
            {
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => SetToMainLineWidth = viewModel);
                }
                if (m_SetToMainLineWidth != value)
                {
                    var old = m_SetToMainLineWidth;
                    m_SetToMainLineWidth = value;
                    RaisePropertyChanged("SetToMainLineWidth");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region SetToMainLevel プロパティ
        /// <summary>
        /// Same pattern as SetToMainColor; its destroyer runs last.
        /// </summary>
        private EditableBoolViewModel m_SetToMainLevel;
        public EditableBoolViewModel SetToMainLevel
        {
            get { return m_SetToMainLevel; }
            private set
            {
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => SetToMainLevel = viewModel);
                }
                if (m_SetToMainLevel != value)
                {
                    var old = m_SetToMainLevel;
                    m_SetToMainLevel = value;
                    RaisePropertyChanged("SetToMainLevel");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        /// <summary>
        /// Sets this class's own flag and then always runs the base teardown in finally, so the
        /// commands and all five flags are cleared even if this step throws.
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
        /// <summary>
        /// Distinct from the private flag with the same name in NativeModelViewModelBase2; it is
        /// set on the first Dispose(true).
        /// </summary>
        private bool m_IsDisposed;
    }
}
