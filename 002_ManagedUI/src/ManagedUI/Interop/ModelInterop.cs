/*
 * Wraps a native wireframe divide manager for data binding. WireframeDivideModelHandle keeps the
 * manager pointer in a natively allocated block, and WireframeDivideObserverHandle keeps a second
 * block meant for observer callbacks. NativeWireframeViewModelBase owns one of each and supplies
 * change notification and ordered teardown. WireframeCommandViewModelBase adds four commands that
 * call OK, Apply, Cancel and Help on the manager, and WireframeDivideManagerViewModel adds the
 * Trim flag. Every command and flag setter registers a destroyer; Dispose runs those destroyers
 * with null, resets the model handle, and then frees the observer block and the model block, in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using QuameFen.MVVM;

/// <summary>
/// ワイヤフレーム分割マネージャのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class WireframeDivideModelHandle : IDisposable
{
    /// <summary>
    /// Allocated by NativeBlock.New in the constructor; GetModel reads its first eight bytes as the
    /// manager pointer, and both release paths pass the field by reference to NativeBlock.Free.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_67* pPtr;

    /// <summary>
    /// The pointer given here is what GetModel and op_MemberSelection later return, until reset or
    /// Dispose acts on the block.
    /// </summary>
    public unsafe WireframeDivideModelHandle(global::IWireframeDivideManager* nativeModel)
    {
        this.pPtr = global::NativeBlock.New<global::NativeLayouts.NativeBlock16_67>(nativeModel);
    }

    /// <summary>
    /// ReleaseModel and FinalizeModel have identical bodies; Dispose(bool) only uses its flag to
    /// choose which of them runs.
    /// </summary>
    private unsafe void ReleaseModel()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeModel()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    public unsafe global::IWireframeDivideManager* GetModel()
    {
        // Reads the first 64 bits of the block as an address, so this must not be called after
        // Dispose has freed the block.
        var ret = *(long*) pPtr;
        // Keeps this handle reachable until the read has finished, so the collector cannot treat
        // the object as dead while pPtr is still in use.
        GC.KeepAlive(this);
        return (global::IWireframeDivideManager*) ret;
    }
    /// <summary>
    /// このスマートポインタが保持する実体に対するポインタを取得します。
    /// </summary>
    [SpecialName]
    public unsafe global::IWireframeDivideManager* op_MemberSelection()
    {
        // Same read as GetModel, so both return the same pointer for the same block state.
        var ret = *(long*) pPtr;
        GC.KeepAlive(this);
        return (global::IWireframeDivideManager*) ret;
    }
    public unsafe void reset()
    {
        // NativeWireframeViewModelBase calls this during teardown, after its commands and flags
        // are cleared and before the block is freed.
        Module1.ResetWireframeDivideManager(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Either value of the flag frees the same block; the bool crosses as a single byte because of
    /// the U1 marshalling.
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
    public void Dispose()
    {
        // Frees the block first; SuppressFinalize then tells the runtime not to finalize this
        // object, because nothing is left to release.
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
/// <summary>
/// ワイヤフレーム分割マネージャのオブザーバーのインターフェースにアクセスするためのスマートポインタ クラスです。
/// </summary>
public sealed partial class WireframeDivideObserverHandle : IDisposable
{
    /// <summary>
    /// Freed through NativeBlock.Free on either dispose path; reset passes it to native code
    /// together with a callbacks pointer.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_135* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe WireframeDivideObserverHandle()
    {
        this.pPtr = global::NativeBlock.New<global::NativeLayouts.NativeBlock16_135>(null);
    }

    private unsafe void ReleaseObserver()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    private unsafe void FinalizeObserver()
    {
        global::NativeBlock.Free(ref this.pPtr);
    }

    /// <summary>
    /// 指定されたスマートポインタが管理するインターフェースへのポインタに置き換えます。
    /// </summary>
    /// <param name="ptr">交換後のスマートポインタが管理するインターフェースへのポインタです。</param>
    public unsafe void reset(ManagedUI.Interop.NativeWireframeDivideObserverCallbacks* ptr)
    {
        // Module1.ResetWireframeDivideObserver receives both the block and the callbacks pointer;
        // KeepAlive holds the handle live until that call returns.
        Module1.ResetWireframeDivideObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Same shape as the model handle: the flag only picks the helper, and both helpers free the
    /// observer block.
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
    public class NativeWireframeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove replace it with a newly combined
        /// delegate instead of changing it in place.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's result.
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
            // Copying the field first means that a remove on another thread between the null test
            // and the call cannot turn the call into a null invocation.
            var handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// The sender is always this object; property setters pass their own name, for example
        /// "Trim".
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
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
        /// Created in the constructor and disposed last in Dispose(true), after
        /// DestroyManagedResources has reset it and the observer handle has been freed.
        /// </summary>
        protected readonly global::WireframeDivideModelHandle m_spNativeModel;
        private readonly global::WireframeDivideObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate that holds every command setter registered by the command
        /// properties; it is invoked once with null during teardown and then cleared.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds the flag setters registered by derived classes, which are run in registration
        /// order with a null argument during teardown.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        /// <summary>
        /// Both native blocks exist before any derived constructor runs, so the commands and flags
        /// built there can already reach RawNativeModel.
        /// </summary>
        public unsafe NativeWireframeViewModelBase(global::IWireframeDivideManager* nativeModel)
        {
            m_spNativeModel = new global::WireframeDivideModelHandle(nativeModel);
            m_spModelObserverImpl = new global::WireframeDivideObserverHandle();
            m_PropertyDestroyers = new List<Delegate>();
        }
        /// <summary>
        /// HasErrors is always false, and GetErrors returns an empty array for any property name,
        /// so bindings never see a validation error.
        /// </summary>
        public bool HasErrors
        {
            get { return false; }
        }
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }
        /// <summary>
        /// Reads through the handle on each access instead of caching, so each ActionCommand lambda
        /// gets whatever pointer the handle holds at the moment it executes.
        /// </summary>
        public unsafe global::IWireframeDivideManager* RawNativeModel
        {
            get
            {
                var ret = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// Each non-null assignment in a derived setter appends one entry. Assigning a second
        /// non-null value adds a duplicate, and the duplicate does nothing later, because by then
        /// the field is already null.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Delegate.Combine appends, so the setters run in order of first assignment: OK, Apply,
        /// Cancel, Help when the command base constructor assigns them.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }
        private void DestroyManagedResources()
        {
            // Calling the combined delegate with null runs every command setter in turn. Each
            // setter raises PropertyChanged for its name and disposes its old command if that
            // command implements IDisposable.
            var destroyCommand = m_CommandDestroyer;
            if (destroyCommand != null)
            {
                destroyCommand(default);
                // Clearing the delegate makes any later pass skip the commands entirely.
                m_CommandDestroyer = default;
            }
            // Each setter receives one null argument. DynamicInvoke wraps an exception thrown by a
            // setter in TargetInvocationException, which ends the loop; the finally blocks in
            // Dispose still free both native blocks.
            var en = m_PropertyDestroyers.GetEnumerator();
            while (en.MoveNext())
            {
               var itr = en.Current;
               var args = new object[]{ default };
               itr.DynamicInvoke(args);
            }
            // Runs only after every command and flag wrapper has been set to null, and before
            // Dispose frees either native block.
            m_spNativeModel.reset();
            // This point is reached only if every destroyer returned without throwing.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        /// <summary>
        /// The nested finally blocks fix the order as managed cleanup, then the observer block,
        /// then the model block, and each later step still runs if an earlier one throws. The false
        /// branch calls DestroyUnmanagedResources, whose body is empty, so that path releases
        /// nothing.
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
        /// Calls the virtual overload, so a subclass's own steps run first and each subclass ends
        /// by calling the base.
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
    /// ワイヤフレーム分割マネージャに対応する、
    /// .NET 側に位置する ViewModel クラス。
    ///  </summary>
    public class WireframeCommandViewModelBase : NativeWireframeViewModelBase, IDisposable
    {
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
                // A non-null assignment registers a setter that the base later calls with null,
                // and that call is how teardown clears this property.
                if (value != default)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                // The reference comparison skips notification and disposal when the value is
                // unchanged, so a null assigned to an already null field does nothing.
                if (m_OKCommand != value)
                {
                    var old = m_OKCommand;
                    m_OKCommand = value;
                    // Bindings are told about the new value before the old command is disposed,
                    // and the old command is disposed only if it implements IDisposable.
                    RaisePropertyChanged("OKCommand");
                    (old as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region ApplyCommand プロパティ
        /// <summary>
        /// Uses the same order as OKCommand: register a destroyer, compare, notify, then dispose
        /// the old value.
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
        /// Same pattern as OKCommand; its destroyer runs third in the combined delegate.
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
        /// Same pattern as OKCommand; its destroyer runs last in the combined delegate.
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
        /// Each lambda dereferences RawNativeModel when the command executes, not here. The four
        /// assignments register the four command destroyers in this order.
        /// </summary>
        public unsafe WireframeCommandViewModelBase(global::IWireframeDivideManager* nativeModel) : base(nativeModel)
        {
            OKCommand = new ActionCommand(() => RawNativeModel->OK());
            ApplyCommand = new ActionCommand(() => RawNativeModel->Apply());
            CancelCommand = new ActionCommand(() => RawNativeModel->Cancel());
            HelpCommand = new ActionCommand(() => RawNativeModel->Help());
        }
        /// <summary>
        /// Adds no steps of its own; the empty try keeps the base call inside a finally on both
        /// branches.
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
    public class WireframeDivideManagerViewModel : WireframeCommandViewModelBase
    {
        #region Trim プロパティ
        /// <summary>
        /// Disposed when replaced, or when the destroyer sets the property back to null.
        /// </summary>
        private EditableBoolViewModel m_Trim;
        public EditableBoolViewModel Trim
        {
            get { return m_Trim; }
            private set
            {
                // Registers a lambda of the exact Action<EditableBoolViewModel> shape that
                // RegisterPropertyDestroyer takes.
                if (value != default)
                {
                    RegisterPropertyDestroyer(viewModel => Trim = viewModel);
                }
                if (m_Trim != value)
                {
                    var old = m_Trim;
                    m_Trim = value;
                    RaisePropertyChanged("Trim");
                    // Unlike the command setters, the old value is always an
                    // EditableBoolViewModel, so it is disposed directly, with no cast.
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        /// <summary>
        /// Runs after the command base constructor, so the base has already set up the handles and
        /// the commands before Trim is created.
        /// </summary>
        public unsafe WireframeDivideManagerViewModel(global::IWireframeDivideManager* nativeModel) : base(nativeModel)
        {
            // The wrapper receives the address of the Trim member inside the native manager, not
            // its current value.
            Trim = new EditableBoolViewModel(&nativeModel->Trim);
        }
        /// <summary>
        /// Sets this class's flag and then always runs the base teardown in finally, so the
        /// commands and Trim are cleared even if this step throws.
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
        /// Separate from the private flag of the same name in NativeWireframeViewModelBase; it is
        /// set on the first Dispose(true) and does not change the base's flag.
        /// </summary>
        private bool m_IsDisposed;
    }
}
