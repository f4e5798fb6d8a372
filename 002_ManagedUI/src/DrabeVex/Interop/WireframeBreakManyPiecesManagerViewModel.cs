/*
 * Exposes a native wireframe break-into-pieces manager to a bound view, and also defines the two
 * native smart-pointer holders that ViewModelBase uses. The view model offers two parameterized
 * commands that parse an enum name and store it into the native Method or BreakAction integer. It
 * also offers editors over the native CreateCurves, Number, Tolerance, ExactDistance and
 * RoundedDistance fields. Each setter registers a destroyer so teardown nulls and disposes the
 * property. Each smart pointer owns one native block allocated through NativeBlock, reads or
 * resets the pointer kept there on request, and frees the block when disposed.
 */
#pragma warning disable 0108

using ManagedUI.Interop;
using DrabeVex.Interop;
using MCCoreBase.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;

namespace DrabeVex.Interop
{
    public partial class WireframeBreakManyPiecesManagerViewModel : DialogViewModel2
    {
        private bool m_IsDisposed;
        private ICommand m_SetMethodCommand;
        private ICommand m_SetBreakActionCommand;
        private EditableBoolViewModel m_CreateCurves;
        private EditableIntViewModel m_Number;
        private EditableDoubleViewModel m_Tolerance;
        private EditableDoubleViewModel m_ExactDistance;
        private EditableDoubleViewModel m_RoundedDistance;

        /// <summary>
        /// The base constructors run first, so their commands are registered before SetMethod and
        /// SetBreakAction. The editors take the address of their native field from the constructor
        /// argument, so the native manager must outlive them.
        /// </summary>
        public unsafe WireframeBreakManyPiecesManagerViewModel(IWireframeBreakManyPiecesManager* nativeModel) : base(nativeModel)
        {
            // Both commands take a string parameter that OnSetMethodCommand and
            // OnSetBreakActionCommand parse into an enum value.
            this.SetMethodCommand = new RelayParameterizedCommand(this.OnSetMethodCommand);
            this.SetBreakActionCommand = new RelayParameterizedCommand(this.OnSetBreakActionCommand);
            this.CreateCurves = new EditableBoolViewModel(&nativeModel->CreateCurves);
            this.Number = new EditableIntViewModel(&nativeModel->Number);
            this.Tolerance = new EditableDoubleViewModel(&nativeModel->Tolerance);
            this.ExactDistance = new EditableDoubleViewModel(&nativeModel->ExactDistance);
            this.RoundedDistance = new EditableDoubleViewModel(&nativeModel->RoundedDistance);
        }

        /// <summary>
        /// Implicit values 0 to 3 are the integers stored in the native Method field; their order
        /// must match what the native side reads.
        /// </summary>
        public enum SegmentationMethod
        {
            Number,
            Tolerance,
            ExactDistance,
            RoundedDistance
        }

        /// <summary>
        /// Delete, Keep and Blank are 0, 1 and 2 in the native BreakAction field.
        /// </summary>
        public enum PostBreakAction
        {
            Delete,
            Keep,
            Blank
        }

        public unsafe SegmentationMethod Method
        {
            get
            {
                // No range check: a native value of 9 is returned as an undefined
                // SegmentationMethod rather than throwing.
                return (SegmentationMethod)this.RawNativeModel->Method;
            }
            set
            {
                // The event is raised unconditionally after the write, including when the same
                // method is assigned again.
                this.RawNativeModel->Method = (int)value;
                this.RaisePropertyChanged("Method");
            }
        }

        public unsafe PostBreakAction BreakAction
        {
            get
            {
                return (PostBreakAction)this.RawNativeModel->BreakAction;
            }
            set
            {
                this.RawNativeModel->BreakAction = (int)value;
                this.RaisePropertyChanged("BreakAction");
            }
        }

        [DisplayName("SetMethod")]
        public ICommand SetMethodCommand
        {
            get
            {
                return this.m_SetMethodCommand;
            }
            private set
            {
                // Registration precedes the change test, so re-assigning the current command adds
                // a further destroyer, which does nothing once the field is null.
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.SetMethodCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_SetMethodCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_SetMethodCommand = value;
                    this.RaisePropertyChanged("SetMethodCommand");
                    // A replaced command is disposed only if it implements IDisposable; the event
                    // has already been raised by then.
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SetBreakAction")]
        public ICommand SetBreakActionCommand
        {
            get
            {
                return this.m_SetBreakActionCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(
                        delegate(ICommand unused)
                        {
                            this.SetBreakActionCommand = null;
                        });
                }
                IDisposable disposable;
                ICommand previous = this.m_SetBreakActionCommand;
                if (previous != value)
                {
                    ICommand command = previous;
                    this.m_SetBreakActionCommand = value;
                    this.RaisePropertyChanged("SetBreakActionCommand");
                    disposable = command as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel CreateCurves
        {
            get
            {
                return this.m_CreateCurves;
            }
            private set
            {
                if (value != null)
                {
                    // CreateCurves goes on the boolean destroyer list. At teardown its destroyer
                    // sets it to null, which raises CreateCurves and disposes the old editor.
                    this.RegisterBoolPropertyDestroyer(
                        delegate(EditableBoolViewModel unused)
                        {
                            this.CreateCurves = null;
                        });
                }
                EditableBoolViewModel disposable;
                EditableBoolViewModel previous = this.m_CreateCurves;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_CreateCurves = value;
                    this.RaisePropertyChanged("CreateCurves");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel Number
        {
            get
            {
                return this.m_Number;
            }
            private set
            {
                if (value != null)
                {
                    // Number uses RegisterIntPropertyDestroyer, which appends to the same list as
                    // the boolean editors.
                    this.RegisterIntPropertyDestroyer(
                        delegate(EditableIntViewModel unused)
                        {
                            this.Number = null;
                        });
                }
                EditableIntViewModel disposable;
                EditableIntViewModel previous = this.m_Number;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_Number = value;
                    this.RaisePropertyChanged("Number");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Tolerance
        {
            get
            {
                return this.m_Tolerance;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterDoublePropertyDestroyer(
                        delegate(EditableDoubleViewModel unused)
                        {
                            this.Tolerance = null;
                        });
                }
                EditableDoubleViewModel disposable;
                EditableDoubleViewModel previous = this.m_Tolerance;
                if (previous != value)
                {
                    // The previous editor is disposed after the field and event are updated; a
                    // null previous value, as on first assignment, skips disposal.
                    disposable = previous;
                    this.m_Tolerance = value;
                    this.RaisePropertyChanged("Tolerance");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ExactDistance
        {
            get
            {
                return this.m_ExactDistance;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterDoublePropertyDestroyer(
                        delegate(EditableDoubleViewModel unused)
                        {
                            this.ExactDistance = null;
                        });
                }
                EditableDoubleViewModel disposable;
                EditableDoubleViewModel previous = this.m_ExactDistance;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_ExactDistance = value;
                    this.RaisePropertyChanged("ExactDistance");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel RoundedDistance
        {
            get
            {
                return this.m_RoundedDistance;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterDoublePropertyDestroyer(
                        delegate(EditableDoubleViewModel unused)
                        {
                            this.RoundedDistance = null;
                        });
                }
                EditableDoubleViewModel disposable;
                EditableDoubleViewModel previous = this.m_RoundedDistance;
                if (previous != value)
                {
                    disposable = previous;
                    this.m_RoundedDistance = value;
                    this.RaisePropertyChanged("RoundedDistance");
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parses case-sensitively, so "Tolerance" gives 1 and is written through Method. An
        /// unknown name throws before anything is written, and a numeric string like "3" yields
        /// RoundedDistance.
        /// </summary>
        private void OnSetMethodCommand(string value)
        {
            this.Method = (SegmentationMethod)
                Enum.Parse(typeof(SegmentationMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// "Blank" parses to 2 and reaches the native BreakAction field through the BreakAction
        /// setter, which also raises the change event.
        /// </summary>
        private void OnSetBreakActionCommand(string value)
        {
            this.BreakAction = (PostBreakAction)
                Enum.Parse(typeof(PostBreakAction), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Sets its own flag, then hands off to the base in the finally block, even if the try
            // throws.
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
                base.Dispose(false);
            }
        }
    }
}

public sealed partial class IFileMergePatternManagerSmartPtr : IDisposable
{
    /// <summary>
    /// The owned native block, allocated in the constructor and passed by reference to
    /// NativeBlock.Free on either dispose path.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_21* pPtr;

    /// <summary>
    /// Allocates the native block that holds the given manager pointer in its first field.
    /// </summary>
    public unsafe IFileMergePatternManagerSmartPtr(IFileMergePatternManager* nativeModel)
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_21>(nativeModel);
    }

    /// <summary>
    /// Frees the native block on the explicit dispose path.
    /// </summary>
    private unsafe void Destroy()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Frees the native block on the finalizer path.
    /// </summary>
    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    public unsafe IFileMergePatternManager* GetNativeModel()
    {
        // The block is read as a pointer to a manager pointer, so this returns whatever pointer is
        // currently stored, including after reset has acted on it.
        var nativeModel = *(IFileMergePatternManager**)pPtr;
        // Keeps the holder reachable until the pointer has been read out of its block.
        GC.KeepAlive(this);
        return nativeModel;
    }

    /// <summary>
    /// Performs the same read as GetNativeModel, under the runtime's name for the arrow operator.
    /// </summary>
    public unsafe IFileMergePatternManager* op_MemberSelection()
    {
        var nativeModel = *(IFileMergePatternManager**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    /// <summary>
    /// Hands the block to Module1; the block itself stays allocated until Dispose.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetFileMergePatternManagerPtr(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either branch frees the same block; the flag only selects which helper does it.
        if (disposing)
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // After an explicit free no finalizer work remains, so finalization is suppressed; an
        // exception from Dispose(true) would skip this call.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverImplSmartPtr : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_98* pPtr;

    /// <summary>
    /// Allocates the native block with no observer in it; reset puts one there.
    /// </summary>
    public unsafe ModelObserverImplSmartPtr()
    {
        pPtr = global::NativeBlock.New<NativeLayouts.NativeBlock16_98>(null);
    }

    /// <summary>
    /// Frees the native block on the explicit dispose path.
    /// </summary>
    private unsafe void Destroy()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Frees the native block on the finalizer path.
    /// </summary>
    private unsafe void FinalizeNative()
    {
        global::NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Passes the block and the given observer pointer to Module1; the block must not have been
    /// freed yet.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.ModelObserverImpl* ptr)
    {
        Module1.ResetModelObserverImplPtr(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        // Same order as the manager holder: free the block, then suppress finalization.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
