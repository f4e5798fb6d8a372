/*
 * Links native mesh decimation objects to view models that notify bound views of changes. Each
 * view model base holds a native model handle and an observer handle, raises PropertyChanged, and
 * reports no validation errors. Command setters and the Register...PropertyDestroyer methods store
 * destroyer delegates. Dispose(true) calls each destroyer with null to clear and dispose what it
 * holds, resets the native model, then disposes the observer handle and finally the model handle;
 * these last two sit in finally blocks, so they run even if teardown throws. The unsafe handle
 * classes wrap a native block pointer, read the interface pointer stored at its start, and free
 * the block on dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Owns the native manager: RawNativeModel reads through it, and Dispose resets it and then
        /// disposes it last.
        /// </summary>
        protected readonly global::MeshDecimationManagerHandle m_spNativeModel;

        /// <summary>
        /// Disposed before m_spNativeModel in Dispose, inside a finally, so it is released even
        /// when a destroyer or the reset throws.
        /// </summary>
        private readonly global::NativeObjectHandle m_spModelObserverImpl;

        public virtual event PropertyChangedEventHandler? PropertyChanged;

        [SpecialName]
        protected virtual void raise_PropertyChanged(object? value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var eh = PropertyChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        /// <summary>
        /// Raises PropertyChanged with this instance as sender; property names are plain strings,
        /// so a misspelt name is not caught at compile time.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object? value0, DataErrorsChangedEventArgs value1)
        {
            // Same local-copy pattern as raise_PropertyChanged.
            var eh = ErrorsChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        /// <summary>
        /// Always false, so bindings that use INotifyDataErrorInfo show no errors for this view
        /// model.
        /// </summary>
        public bool HasErrors
        {
            get { return false; }
        }

        /// <summary>
        /// Returns an empty sequence for any name, including null, which matches HasErrors being
        /// false.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        /// <summary>
        /// Callers can still raise ErrorsChanged, but GetErrors stays empty whatever name is
        /// passed.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IMeshDecimationManager* RawNativeModel
        {
            get
            {
				// Hands out the raw native manager pointer without transferring ownership; the
				// pointer must not be used after Dispose.
				var result = m_spNativeModel.GetManager();
				// Keeps this instance reachable until the pointer has been read, so the garbage
				// collector cannot reclaim it, and its handle, partway through the read.
				GC.KeepAlive(this);
				return result;
            }
        }
        /// <summary>
        /// Every Register...PropertyDestroyer method adds its setter to one shared list. Dispose
        /// later calls each setter with null through DynamicInvoke, so the parameter type only has
        /// to accept null.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterSelectionTypePropertyDestroyer(Action<global::DrabeVex.Interop.MeshDecimationManagerViewModel.EditableSelectionTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterModalStackPropertyDestroyer(Action<ModalContentBaseViewModelStack> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterResultMethodPropertyDestroyer(Action<global::DrabeVex.Interop.MeshDecimationManagerViewModel.EditableResultMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
        }
        /// <summary>
        /// Command destroyers are combined into one multicast delegate instead of going into the
        /// list. Duplicates are kept, so each registration runs once at dispose.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
			GC.KeepAlive(this);
        }

        /// <summary>
        /// Null until a command setter receives a non-null value.
        /// </summary>
        private Action<ICommand>? m_CommandDestroyer;

        /// <summary>
        /// Typed as Delegate so setters for different view model types can share one list.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing happens here: no destroyers run and neither handle is
            // disposed.
            if ((disposing))
            {
                try
                {
                    // Commands are cleared first. Each registered setter receives null, which sets
                    // its property to null and disposes the previous command if that command
                    // implements IDisposable.
                    if (null != m_CommandDestroyer)
                    {
                        m_CommandDestroyer(null);
                        // Clearing the field makes a later Dispose(true) skip this step.
                        m_CommandDestroyer = null;
                    }
                    foreach (var propertyDestroyer in m_PropertyDestroyers)
                    {
                        // The single null in the argument array is passed as the setter's
                        // parameter. An exception from a setter arrives wrapped in
                        // TargetInvocationException and skips the remaining setters and the reset,
                        // but the finally still disposes both handles.
                        propertyDestroyer.DynamicInvoke(new object?[] { null });
                    }

                    // The native model is reset only after the managed properties have released
                    // their objects.
                    this.m_spNativeModel.reset();
                    if (!m_IsDisposed)
                    {
                        // Reached only when every step above completed without throwing.
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The nested try/finally disposes the model handle even if disposing the
                    // observer handle throws.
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

        /// <summary>
        /// Runs the teardown with disposing true, then suppresses finalization so the runtime does
        /// not finalize this object afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
    }
}

namespace DrabeVex.Interop
{
    /// <summary>
    /// Adds OK, Apply, Cancel and Help commands on top of NativeViewModel; all four setters are
    /// private, so only this class assigns them.
    /// </summary>
    public class ToolViewModelBase : global::ManagedUI.Interop.NativeViewModel, IDisposable
    {
        private ICommand m_OKCommand;
        /// <summary>
        /// Browsable(false) hides the command from property grids that expand this object;
        /// DisplayName sets its label.
        /// </summary>
        [DisplayName("OK"), Browsable(false)]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
            private set
            {
                // Each non-null assignment registers one more destroyer that sets this property
                // back to null at dispose. For example, after assigning cmdA and then cmdB, two
                // destroyers run: the first stores null and disposes cmdB, and the second finds
                // null equal to null and does nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                var prev = m_OKCommand;
                // Notification and disposal happen only on a real change, and the old command is
                // disposed only after listeners have been told about the new one.
                if (prev != value)
                {
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        private ICommand m_ApplyCommand;
        [global::System.ComponentModel.DisplayName("Apply")]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            private set
            {
                if (value != null)
                {
                    // Same registration pattern as OKCommand.
                    RegisterCommandDestroyer(command => ApplyCommand = command);
                }
                var prev = m_ApplyCommand;
                if (prev != value)
                {
                    m_ApplyCommand = value;
                    RaisePropertyChanged("ApplyCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        private ICommand m_CancelCommand;
        [DisplayName("Cancel"), Browsable(false)]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            private set
            {
                if (value != null)
                {
                    // Same registration pattern as OKCommand.
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                var prev = m_CancelCommand;
                if (prev != value)
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        private ICommand m_HelpCommand;
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DisplayName("Help")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            private set
            {
                if (value != null)
                {
                    // Same registration pattern as OKCommand.
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                var prev = m_HelpCommand;
                if (prev != value)
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class has nothing of its own to release. The empty try places
            // base.Dispose(true) in a finally, and disposing false is passed straight to the base,
            // which ignores it.
            if ((disposing))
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

public sealed unsafe partial class NativeResultMethodHandle : IDisposable
{
    /// <summary>
    /// Native block owned by this handle; its first pointer-sized slot holds the
    /// IEditableResultMethod pointer that GetNativeMethod reads.
    /// </summary>
    private NativeLayouts.NativeBlock16_23* pPtr;

    private void ReleaseModel()
    {
        // Passed by ref so NativeBlock.Free can update the field itself.
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeModel()
    {
        // Performs the same free as ReleaseModel and is used when disposing is false.
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Reads a copy of the ptr
    /// </summary>
    public global::IMeshDecimationManager.IEditableResultMethod* GetNativeMethod()
    {
		// Reinterprets pPtr as a pointer to a pointer and returns the value stored there; the
		// block must still be allocated.
		var result = *(global::IMeshDecimationManager.IEditableResultMethod**)pPtr;
		GC.KeepAlive(this);
		return result;
    }

    [SpecialName]
    public global::IMeshDecimationManager.IEditableResultMethod* op_MemberSelection()
    {
		// Performs the same read as GetNativeMethod under the member-selection operator name.
		var result = *(global::IMeshDecimationManager.IEditableResultMethod**)pPtr;
		GC.KeepAlive(this);
		return result;
    }

    public void reset()
    {
        // Passes the whole block to Module1, which resets the result method held in it.
        Module1.ResetDecimationResultMethod(pPtr);
		GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the same block, so the outcome does not depend on disposing.
        if ((disposing))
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
        Dispose(true);
        System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
    }
}

public sealed unsafe partial class ResultMethodObserverHandle : IDisposable
{
    /// <summary>
    /// Native block for the result-method observer, which reset updates.
    /// </summary>
    private NativeLayouts.NativeBlock16_100* pPtr;

    private void ReleaseObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    public void reset(global::ManagedUI.Interop.ResultMethodObserverImpl* ptr)
    {
        // Passes the block and the given observer implementation pointer to Module1.
        Module1.ResetDecimationResultMethodObserver(pPtr, ptr);
		GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // As in NativeResultMethodHandle, both branches free the block.
        if ((disposing))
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
        Dispose(true);
        System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class EditableResultMethodViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// Native result-method handle: RawNativeModel reads through it, and Dispose resets it and
        /// then disposes it.
        /// </summary>
        protected readonly global::NativeResultMethodHandle m_spNativeModel;

        private readonly global::ResultMethodObserverHandle m_spModelObserverImpl;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object? value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            var eh = PropertyChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A getter-only auto-property with no initializer, so it stays false unless a constructor
        /// assigns it.
        /// </summary>
        public virtual bool HasErrors { get; }

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>? ErrorsChanged;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object? value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            var eh = ErrorsChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        /// <summary>
        /// Always empty, even when a subclass makes HasErrors true.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IMeshDecimationManager.IEditableResultMethod* RawNativeModel
        {
            get
            {
				// Returns the pointer stored in the handle's block without taking ownership; it is
				// valid only until the handle is disposed.
				var result = m_spNativeModel.GetNativeMethod();
				GC.KeepAlive(this);
				return result;
            }
        }


        /// <summary>
        /// Combines each setter into the multicast m_CommandDestroyer, which Dispose calls once
        /// with null.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
			GC.KeepAlive(this);
        }

        private Action<global::System.Windows.Input.ICommand>? m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private bool m_IsDisposed;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Same teardown order as NativeViewModel.Dispose: commands, property setters, native
            // reset, then the observer and model handles in finally blocks. With disposing false,
            // nothing is done.
            if ((disposing))
            {
                try
                {
                    if (null != m_CommandDestroyer)
                    {
                        m_CommandDestroyer(null);
                        m_CommandDestroyer = null;
                    }
                    foreach (var propertyDestroyer in m_PropertyDestroyers)
                    {
                        propertyDestroyer.DynamicInvoke(new object?[] { null });
                    }

                    this.m_spNativeModel.reset();
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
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
			GC.KeepAlive(this);
        }

    }

    /// <summary>
    /// Abstract editor for a ResultMethod value that adds EnterKeyCommand and plain state flags to
    /// the result-method base.
    /// </summary>
    public abstract class ResultMethodEditorViewModel : EditableResultMethodViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        [global::System.ComponentModel.DisplayName("EnterKey")]
        public global::System.Windows.Input.ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
            private set
            {
                if (value != null)
                {
                    // Same registration pattern: the destroyer sets EnterKeyCommand to null at
                    // dispose.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                var prev = m_EnterKeyCommand;
                if (prev != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Virtual so EditableBase can override it; as an auto-property it raises no
        /// PropertyChanged.
        /// </summary>
        public virtual global::DrabeVex.Interop.MeshDecimationManagerViewModel.ResultMethod Value { get; set; }
        /// <summary>
        /// These flags are auto-properties without change notification, so views bound to them are
        /// not told when they change.
        /// </summary>
        public bool IsEnabled { get; set; } = default;
        public bool IsHardLocked { get; set; } = default;
        public bool IsSoftLocked { get; set; } = default;

        public bool HasSyntaxError { get; set; } = default;

        public bool HasValue { get; set; } = default;


        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Passes disposing through unchanged.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Concrete editor whose AssignValueCommand handler sets Value from an enum member name.
    /// </summary>
    public class EditableBase : ResultMethodEditorViewModel
    {
        private ICommand m_AssignValueCommand;
        [global::System.ComponentModel.DisplayName("AssignValue")]
        public global::System.Windows.Input.ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                var prev = m_AssignValueCommand;
                if (prev != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (prev as IDisposable)?.Dispose();
                }
				GC.KeepAlive(this);
            }
        }

        public override global::DrabeVex.Interop.MeshDecimationManagerViewModel.ResultMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Calling GetType on the Copy member gives the ResultMethod type. Enum.Parse matches
            // names case-sensitively: "Copy" yields ResultMethod.Copy, a name with no exact match
            // throws ArgumentException, null throws ArgumentNullException, and a numeric string is
            // accepted even when no member has that value.
            Value = (DrabeVex.Interop.MeshDecimationManagerViewModel.ResultMethod)Enum.Parse(DrabeVex.Interop.MeshDecimationManagerViewModel.ResultMethod.Copy.GetType(), value);
			GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same empty-try shape as ToolViewModelBase.Dispose.
            if ((disposing))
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

public sealed unsafe partial class NativeSelectionTypeHandle : IDisposable
{
    /// <summary>
    /// Native block for the selection type; its first pointer-sized slot holds the
    /// IEditableSelectionType pointer.
    /// </summary>
    private NativeLayouts.NativeBlock16_24* pPtr;

    private void ReleaseModel()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeModel()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Reads a copy of the ptr
    /// </summary>
    public global::IMeshDecimationManager.IEditableSelectionType* GetNativeSelectionType()
    {
		// Same pointer-to-pointer read as NativeResultMethodHandle.GetNativeMethod.
		var result = *(global::IMeshDecimationManager.IEditableSelectionType**)pPtr;
		GC.KeepAlive(this);
		return result;
    }

    [SpecialName]
    public global::IMeshDecimationManager.IEditableSelectionType* op_MemberSelection()
    {
		var result = *(global::IMeshDecimationManager.IEditableSelectionType**)pPtr;
		GC.KeepAlive(this);
		return result;
    }

    public void reset()
    {
        // Passes the block to Module1, which resets the selection type held in it.
        Module1.ResetDecimationSelectionType(pPtr);
		GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the same block.
        if ((disposing))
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
        Dispose(true);
        System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
    }
}

public sealed unsafe partial class SelectionTypeObserverHandle3 : IDisposable
{
    /// <summary>
    /// Native block for the selection-type observer.
    /// </summary>
    private NativeLayouts.NativeBlock16_101* pPtr;

    private void ReleaseObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void FinalizeObserver()
    {
        NativeBlock.Free(ref pPtr);
    }

    public void reset(global::ManagedUI.Interop.SelectionTypeObserverImpl* ptr)
    {
        // Passes the block and the given observer implementation pointer to Module1.
        Module1.ResetDecimationSelectionTypeObserver(pPtr, ptr);
		GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if ((disposing))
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
        Dispose(true);
        System.GC.SuppressFinalize(this);
		GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class EditableValueBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// EditableValueBase mirrors EditableResultMethodViewModelBase, with this selection-type
        /// handle in place of the result-method one.
        /// </summary>
        protected readonly global::NativeSelectionTypeHandle m_spNativeModel;

        private readonly global::SelectionTypeObserverHandle3 m_spModelObserverImpl;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object? value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            var eh = PropertyChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays false unless a constructor assigns it.
        /// </summary>
        public virtual bool HasErrors { get; }

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>? ErrorsChanged;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object? value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            var eh = ErrorsChanged;
            if (null != eh)
            {
                eh(value0, value1);
            }
        }
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return System.Array.Empty<object>();
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IMeshDecimationManager.IEditableSelectionType* RawNativeModel
        {
            get
            {
				// The pointer is read from the handle's block and is valid only while
				// m_spNativeModel has not been disposed.
				var result = m_spNativeModel.GetNativeSelectionType();
				GC.KeepAlive(this);
				return result;
            }
        }

        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
			GC.KeepAlive(this);
        }

        private Action<global::System.Windows.Input.ICommand>? m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private bool m_IsDisposed;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Same order as the other bases; disposing false does nothing here.
            if ((disposing))
            {
                try
                {
                    if (null != m_CommandDestroyer)
                    {
                        m_CommandDestroyer(null);
                        m_CommandDestroyer = null;
                    }
                    foreach (var propertyDestroyer in m_PropertyDestroyers)
                    {
                        propertyDestroyer.DynamicInvoke(new object?[] { null });
                    }

                    // The native selection type is reset after the managed destroyers have cleared
                    // their properties.
                    this.m_spNativeModel.reset();
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // Disposed last, after the observer handle, even if that disposal throws.
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
    }
}
